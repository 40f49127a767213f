// Puts $.tj on layui's jQuery for the pages' scripts.
layui.use(['jquery'], function () {
    var $ = layui.jquery;
    $.tj = {
        //fits the table body to the window's height
        autoTableBody: function () {
            var body = $('div.layui-table-view .layui-table-body');
            if (body.length) {
                body.height($(window).height() - body.offset().top - ($('div.layui-table-page').outerHeight() || 0));
            }
        }
    };
});
