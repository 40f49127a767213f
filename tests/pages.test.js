const test = require('node:test');
const assert = require('node:assert');
const base = process.env.BASE_URL;

for (const [page, title] of [['Cloud', '示例科技动力监控系统'], ['VelteRen', '示例服务器电源管理'], ['PowerSystem', '示例科技动力系统']]) {
  test(`/Monitor/${page} renders its title inside the layout`, async () => {
    const res = await fetch(`${base}/Monitor/${page}`);
    assert.strictEqual(res.status, 200);
    const html = await res.text();
    assert.match(html, /^<!DOCTYPE html>[\s\S]*<link rel="stylesheet" href="\/Src\/layui\/css\/layui.css" \/>[\s\S]*<body>/);
    assert.match(html, new RegExp(`<body>[\\s\\S]*<title>${title}</title>[\\s\\S]*</body>`));
  });
}
