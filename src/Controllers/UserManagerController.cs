/*
 * Handles user administration through UserStore, whose Change loads the whole list under a lock,
 * lets the lambda edit it, writes it back and returns the lambda's message as JSON. Load lists the
 * users, AddOrUpdate, Delete and the posted Reset change them, and the Reset GET shows a form for
 * one user.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using T10_GR_13.Models;

namespace T10_GR_13.Controllers
{
    [ValidateInput(false)]  //the pages' static rows hand on their cells' markup as values (requestValidationMode 2.0 lets this apply)
    public class UserManagerController : Controller
    {
        [HttpPost]
        public ActionResult Load()
        {
            // The projection leaves Password out, so the listing never sends it.
            var users = UserStore.Load().Select(u => new { u.Id, u.Account, u.Name, u.Organizations, u.OrganizationIds, u.Sex, u.Status });
            return Json(new { data = users });
        }

        [HttpPost]
        public ActionResult AddOrUpdate(User user)
        {
            var message = UserStore.Change(users =>
            {
                var index = users.FindIndex(u => u.Id == user.Id);
                if (index < 0)
                {
                    // A posted Id that matches no user is kept as given. Only an empty or null Id
                    // gets a new Guid, which in N format is 32 hex digits with no hyphens.
                    if (string.IsNullOrEmpty(user.Id))
                    {
                        user.Id = Guid.NewGuid().ToString("N");
                    }
                    users.Add(user);
                    return "添加成功";
                }
                // The posted user replaces the whole record, so the stored password is copied over
                // first.
                user.Password = users[index].Password;
                users[index] = user;
                return "修改成功";
            });
            return Json(new { Message = message });
        }

        [HttpPost]
        public ActionResult Delete(string[] ids)
        {
            // RemoveAll's count goes into the message. A null ids array removes nobody and gives a
            // count of 0.
            var message = UserStore.Change(users => "成功删除" + users.RemoveAll(u => ids != null && ids.Contains(u.Id)) + "个用户");
            return Json(new { Message = message });
        }

        [HttpGet]
        public ActionResult Reset(string id, string account)
        {
            return View(new User { Id = id, Account = account });
        }

        [HttpPost, ActionName("Reset")]
        public ActionResult ResetPassword(string id, string password)
        {
            var message = UserStore.Change(users =>
            {
                var user = users.FirstOrDefault(u => u.Id == id);
                if (user == null)
                {
                    return "用户不存在";
                }
                user.Password = password;
                return "密码修改成功";
            });
            return Json(new { Message = message });
        }
    }
}
