// layui module "vue": Vue 1 from npm, exported once its script has loaded.
layui.define(function (exports) {
    var script = document.createElement('script');
    script.src = '/node_modules/vue/dist/vue.min.js';
    script.onload = function () {
        exports('vue', window.Vue);
    };
    document.head.appendChild(script);
});
