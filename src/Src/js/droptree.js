// layui module "droptree": droptree(url, nameInput, idInput) makes nameInput a drop-down picker of the departments
// at url; the checked ones' names go into nameInput and their ids into idInput, comma-separated.
layui.define(['jquery', 'ztree'], function (exports) {
    var $ = layui.jquery;
    exports('droptree', function (url, nameInput, idInput) {
        var name = $(nameInput), ids = $(idInput);
        var menu = name.siblings('.menuContent');
        var tree;
        var setting = {
            check: { enable: true, chkboxType: { Y: '', N: '' } },
            data: {
                key: { name: 'Name', title: 'Name' },
                simpleData: { enable: true, idKey: 'Id', pIdKey: 'ParentId' }
            },
            callback: {
                onCheck: function () {
                    var nodes = tree.getCheckedNodes(true);
                    name.val(nodes.map(function (node) { return node.Name; }).join(','));
                    ids.val(nodes.map(function (node) { return node.Id; }).join(','));
                }
            }
        };
        $.getJSON(url, function (json) {
            tree = $.fn.zTree.init(menu.find('ul.ztree'), setting, json);
            tree.expandAll(true);
        });
        name.on('click', function () {
            menu.show();
        });
        $(document).on('mousedown', function (e) {
            if (e.target !== name[0] && !$(e.target).closest(menu).length) {
                menu.hide();
            }
        });
    });
});
