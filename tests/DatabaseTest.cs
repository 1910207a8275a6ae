/*
 * Base class for database-backed xUnit tests. xUnit builds a new instance per test, so this
 * constructor rebuilds the database before each test. Parallelization is disabled because
 * DataDirectory is AppDomain-wide state that concurrent tests would overwrite. The static helpers
 * give controllers a fake session, check redirects and view models, and probe which properties a
 * BL add call requires.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Hotel_Management_System.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hotel_Management_System.Tests
{
    // Each test runs on a fresh database made from src/App_Data/HMSYSTEM.sql.
    public abstract class DatabaseTest
    {
        protected DatabaseTest()
        {
            var dir = Path.Combine(Path.GetTempPath(), "hms-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Connection strings that use |DataDirectory| resolve to this new folder, so each test
            // gets its own database location.
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            // The script is read from beside the test assembly and sent whole as a single command.
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HMSYSTEM.sql")));
        }

        protected static void Sql(string sql)
        {
            using (var db = new HMSYSTEMEntities())
            {
                db.Database.ExecuteSqlCommand(sql);
            }
        }

        // The controller as a request sees it, with a session that holds userName when it is given.
        protected static T WithSession<T>(T controller, string userName = "admin") where T : Controller
        {
            var context = new FakeHttpContext();
            context.Session["User_name"] = userName;
            controller.ControllerContext = new ControllerContext(context, new RouteData(), controller);
            return controller;
        }

        protected static void AssertRedirect(ActionResult result, string action, string controller = null)
        {
            var redirect = Assert.IsType<RedirectToRouteResult>(result);
            Assert.Equal(action, redirect.RouteValues["action"]);
            // A null controller means the redirect must carry no controller value:
            // RedirectToAction("Index") passes, while RedirectToAction("Index", "Home") needs
            // "Home".
            Assert.Equal(controller, redirect.RouteValues["controller"]);
        }

        protected static T Model<T>(ActionResult result)
        {
            return (T)Assert.IsType<ViewResult>(result).Model;
        }

        // The BL refuses valid() once each named property is left unset, and takes valid() itself.
        protected static void AssertEachRequired<T>(Func<T> valid, Func<T, bool> add, params string[] required)
        {
            foreach (var name in required)
            {
                var item = valid();
                var property = typeof(T).GetProperty(name);
                // Value types get their default and reference types get null, so a long becomes 0
                // and an int? becomes null.
                property.SetValue(item, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                Assert.False(add(item), name);
            }
            // Adding an untouched valid() last shows the refusals came from the cleared property,
            // not from add failing on everything.
            Assert.True(add(valid()));
        }

        class FakeSession : HttpSessionStateBase
        {
            readonly Dictionary<string, object> values = new Dictionary<string, object>();

            public override object this[string name]
            {
                get { return values.TryGetValue(name, out var value) ? value : null; }
                set { values[name] = value; }
            }
        }

        class FakeHttpContext : HttpContextBase
        {
            readonly HttpSessionStateBase session = new FakeSession();

            /// <summary>
            /// Only Session is overridden; other HttpContextBase members keep their base behaviour
            /// of throwing NotImplementedException.
            /// </summary>
            public override HttpSessionStateBase Session => session;
        }
    }
}
