const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { chromium } = require('playwright-core');
const base = process.env.BASE_URL;

let browser;
before(async () => {
  browser = await chromium.launch({ executablePath: '/usr/bin/chromium', headless: true, args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking'] });
});
after(() => browser.close());

let page;
const open = async (name) => {
  if (page) await page.close();
  page = await browser.newPage();
  page.dialogs = [];
  page.on('dialog', (dialog) => { page.dialogs.push(dialog.message()); dialog.accept(); });
  await page.goto(`${base}/Monitor/${name}`);
  await page.waitForSelector('#tree li');
  return page;
};
const checkRow = (page, index) => page.locator('.layui-table-fixed-l .layui-table-body tr').nth(index).locator('.layui-form-checkbox').click();
const treeOf = async (page) => (await page.locator('#tree a').allInnerTexts()).map(s => s.trim());

test('Cloud shows the company over the departments, and its ten server rows', async () => {
  const page = await open('Cloud');
  assert.deepStrictEqual(await treeOf(page), ['示例科技总公司', '研发部', '软件组', '硬件组', '运维部', '机房组', '行政部']);
  assert.strictEqual(await page.locator('.layui-table-main tr').count(), 10);
});

test('VelteRen shows the group over the departments', async () => {
  const page = await open('VelteRen');
  assert.deepStrictEqual((await treeOf(page)).slice(0, 2), ['示例集团', '研发部']);
});

test('添加服务器 refuses an empty account, then saves with a department picked in the drop-down tree', async () => {
  const page = await open('Cloud');
  await page.click('[data-type=btnAdd]');
  await page.click('#formEdit [lay-submit]');
  assert.strictEqual(await page.locator('.layui-layer-msg').innerText(), '必填项不能为空');
  await page.fill('#Account', 'browser01');
  await page.fill('#AccountName', '浏览器添加');
  await page.click('#Organizations');
  await page.click('#org a[title=软件组] >> xpath=../span[contains(@class,"chk")]');
  await page.click('#AccountName');
  assert.ok(!(await page.isVisible('#menuContent')));
  assert.deepStrictEqual([await page.inputValue('#Organizations'), await page.inputValue('#OrganizationIds')], ['软件组', '11']);
  const saved = page.waitForResponse('**/UserManager/AddOrUpdate');
  await page.click('#formEdit [lay-submit]');
  assert.strictEqual((await (await saved).json()).Message, '添加成功');
  const users = (await (await fetch(`${base}/UserManager/Load`, { method: 'POST' })).json()).data;
  assert.ok(users.some(u => u.Account === 'browser01' && u.OrganizationIds === '11'));
});

test('编辑服务器 asks for one row, opens the dialog filled from the checked row, and saves it', async () => {
  const page = await open('Cloud');
  await page.click('[data-type=btnEdit]');
  assert.strictEqual(await page.locator('.layui-layer-msg').innerText(), '请选择编辑的行，且同时只能编辑一行');
  await checkRow(page, 1);
  await page.click('[data-type=btnEdit]');
  await page.waitForSelector('.layui-layer-title:text("编辑信息")');
  assert.match(await page.inputValue('#Account'), /2018002/);
  assert.match(await page.inputValue('#AccountName'), /CTX-APP02/);
  await page.click('#Organizations');
  await page.click('#org a[title=行政部] >> xpath=../span[contains(@class,"chk")]');
  const saved = page.waitForResponse('**/UserManager/AddOrUpdate');
  await page.click('#formEdit [lay-submit]');
  assert.ok((await (await saved).json()).Message);
});

test('删除服务器 confirms, then posts the checked rows\' ids', async () => {
  const page = await open('Cloud');
  await checkRow(page, 0);
  await checkRow(page, 2);
  await page.click('[data-type=btnDel]');
  const posted = page.waitForRequest('**/UserManager/Delete');
  await page.click('.layui-layer-dialog .layui-layer-btn0');
  assert.deepStrictEqual([...new URLSearchParams((await posted).postData()).keys()], ['ids', 'ids']);
});

test('刷新列表 shows its alert', async () => {
  const page = await open('Cloud');
  await page.click('[data-type=btnRefresh]:not(#tete1)');
  assert.deepStrictEqual(page.dialogs, ['123']);
});

test('a row\'s 设置关机策略 opens the Reset page in a dialog', async () => {
  const page = await open('Cloud');
  await page.locator('.layui-table-main a[lay-event=reset]').first().click();
  assert.match(await page.locator('.layui-layer-iframe .layui-layer-title').innerText(), /^为用户【[\s\S]*CTX-AD01[\s\S]*】修改密码$/);
  assert.match(await page.locator('.layui-layer-iframe iframe').getAttribute('src'), /^\/UserManager\/Reset\?id=/);
});
