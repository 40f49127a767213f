// layui module "ztree": the zTree jQuery plugin from npm, put on layui's jQuery.
layui.define(['jquery'], function (exports) {
    var $ = layui.jquery;
    window.jQuery = $;  //zTree's file extends window.jQuery, which layui's jQuery does not set
    layui.link('/node_modules/ztree/css/zTreeStyle/zTreeStyle.css');
    var script = document.createElement('script');
    script.src = '/node_modules/ztree/js/jquery.ztree.all.min.js';
    script.onload = function () {
        exports('ztree', $.fn.zTree);
    };
    document.head.appendChild(script);
});
