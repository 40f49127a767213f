const test = require('node:test');
const assert = require('node:assert');
const fs = require('node:fs');
const path = require('node:path');
const base = process.env.BASE_URL;

const post = async (url, fields) => (await fetch(base + url, { method: 'POST', body: new URLSearchParams(fields) })).json();
const load = async () => (await post('/UserManager/Load', [])).data;
const add = async (account) => {
  await post('/UserManager/AddOrUpdate', { Id: '', Account: account, Name: account, Organizations: '研发部', OrganizationIds: '1', Sex: '1' });
  return (await load()).find(u => u.Account === account);
};
const storedPassword = (id) => JSON.parse(fs.readFileSync(process.env.USERS_FILE, 'utf8')).find(u => u.Id === id).Password;

test('GetOrgs answers the departments of App_Data/Orgs.json', async () => {
  const orgs = JSON.parse(fs.readFileSync(path.join(__dirname, '../src/App_Data/Orgs.json'), 'utf8'));
  assert.deepStrictEqual(await (await fetch(base + '/UserSession/GetOrgs')).json(), orgs);
});

test('an added user is listed by Load under a new Id, without its password', async () => {
  const user = await add('added');
  assert.ok(user.Id);
  assert.deepStrictEqual(Object.keys(user).sort(), ['Account', 'Id', 'Name', 'OrganizationIds', 'Organizations', 'Sex', 'Status']);
  assert.strictEqual(user.Status, 0);
});

test('an update keeps the Id and the password and changes the fields', async () => {
  const user = await add('updated');
  await post('/UserManager/Reset', { id: user.Id, password: 'kept' });
  const answer = await post('/UserManager/AddOrUpdate', { ...user, Name: '新名字', Sex: '0', Status: '1' });
  assert.strictEqual(answer.Message, '修改成功');
  const users = await load();
  assert.deepStrictEqual(users.filter(u => u.Account === 'updated'), [{ ...user, Name: '新名字', Sex: 0, Status: 1 }]);
  assert.strictEqual(storedPassword(user.Id), 'kept');
});

test('Delete removes only the ids given', async () => {
  const [a, b, c] = [await add('del-a'), await add('del-b'), await add('del-c')];
  await post('/UserManager/Delete', [['ids', a.Id], ['ids', c.Id]]);
  const ids = (await load()).map(u => u.Id);
  assert.ok(!ids.includes(a.Id) && !ids.includes(c.Id) && ids.includes(b.Id));
});

test('Reset answers that an unknown user does not exist, and sets a known one\'s password', async () => {
  assert.strictEqual((await post('/UserManager/Reset', { id: 'nobody', password: 'x' })).Message, '用户不存在');
  const user = await add('reset');
  const page = await (await fetch(`${base}/UserManager/Reset?id=${user.Id}&account=reset`)).text();
  assert.match(page, /value="reset"/);
  assert.strictEqual((await post('/UserManager/Reset', { id: user.Id, password: 'secret' })).Message, '密码修改成功');
  assert.strictEqual(storedPassword(user.Id), 'secret');
});
