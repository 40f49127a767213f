// layui module "openauth": del(url, ids, callback) posts the ids to url once the user confirms.
layui.define(['jquery', 'layer'], function (exports) {
    var $ = layui.jquery, layer = layui.layer;
    exports('openauth', {
        del: function (url, ids, callback) {
            layer.confirm('确定要删除所选的数据吗？', { icon: 3, title: '提示' }, function (index) {
                layer.close(index);
                $.post(url, $.param({ ids: ids }, true), function (data) {
                    layer.msg(data.Message);
                    callback();
                }, 'json');
            });
        }
    });
});
