// layui module "utils": puts $.getUrlParam and $.fn.loadMenus on layui's jQuery.
layui.define(['jquery'], function (exports) {
    var $ = layui.jquery;
    $.getUrlParam = function (name) {
        var match = new RegExp('[?&]' + name + '=([^&]*)').exec(window.location.search);
        return match ? decodeURIComponent(match[1]) : null;
    };
    //The site has no source of module buttons: the pages write theirs into #menu2s themselves
    $.fn.loadMenus = function (moduleCode) {
        return this;
    };
    exports('utils', {});
});
