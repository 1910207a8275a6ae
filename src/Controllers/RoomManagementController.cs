/*
 * Runs a back office for rooms, departments, floors, room categories, admins and employees, each
 * through the same set of add, edit, remove, list and detail actions. Each action first reads
 * Session["User_name"] and sends the user to the Register controller's Login action when it is
 * null; otherwise it calls one of the BL objects held in fields, then renders a view or redirects.
 * The GET forms for rooms and employees fill ViewBag SelectLists from other BL lists, so the
 * form's dropdowns post foreign-key ids. POST add and edit actions redirect to the matching list
 * action when the BL call returns true and to the Error controller's validationError action when
 * it returns false. On add, a room's rent is copied from its chosen category rather than taken
 * from the form.
 */
using Hotel_Management_System.Models;
using Hotel_Management_System.BL;

using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Hotel_Management_System.Controllers
{
    /// <summary>
    /// MVC creates a new controller instance for each request, so the BL objects below belong to
    /// one request and are not shared between requests by this class.
    /// </summary>
    public class RoomManagementController : Controller
    {
        /// <summary>
        /// One BL object per entity. Several actions use more than one of them, for example addRoom
        /// reads floors, departments and categories to build its dropdowns.
        /// </summary>
        RoomBL roomBL = new RoomBL();
        DepartmentBL departmentBL = new DepartmentBL();
        FloorBL floorBL = new FloorBL();
        CustomerBL customerBL = new CustomerBL();
        Room_CategoryBL room_CategoryBL = new Room_CategoryBL();
        EmployeeBL employeeBL = new EmployeeBL();
        AdminBL adminBL = new AdminBL();

        public ActionResult addRoom()
        {
            // The login check is only a null test, so any non-null value stored under "User_name"
            // counts as logged in. The same check opens every action below.
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                // The ViewBag keys match the Room property names. When MVC's DropDownList helper
                // gets only a name, it looks up a ViewData entry of that name, so a key and its
                // property must be renamed together. The second and third SelectList arguments
                // name the value field and the text field of each item.
                ViewBag.Floor_id = new SelectList(floorBL.listFloor(), "Floor_id", "Floor_name");
                ViewBag.Department_id = new SelectList(departmentBL.listDepartment(), "Department_id", "Department_name");
                ViewBag.Category_id = new SelectList(room_CategoryBL.listRoom_Category(), "Category_id", "Category_name");
                return View();
            }
        }

        /// <summary>
        /// Bind Include is a whitelist. Posted fields outside this list are not bound and keep
        /// their default values on the Room object.
        /// </summary>
        [HttpPost]
        public ActionResult addRoom([Bind(Include = "Room_id,Room_no,Department_id,Category_id,Floor_id,Room_type,Room_status,Room_Rent")] Room room)
        {
            // The POST actions check the session again, because a form can be posted without first
            // opening the GET page.
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            // The room's category id selects the category whose rent is applied on the next line.
            Room_Category room_Category = room_CategoryBL.findRoom_Category(room.Category_id);
            // Any rent typed in the form is overwritten. If the chosen category's Room_Rent is
            // 5000 and the form sent 3000, the room is saved with 5000.
            room.Room_Rent = room_Category.Room_Rent;
            // addRoom's boolean decides the redirect: true leads to the room list, false to the
            // shared validation error page.
            if (roomBL.addRoom(room))
            {
                return RedirectToAction("listOfRoom");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }


        /// <summary>
        /// The dropdowns are rebuilt here as on the add form. Each SelectList is built without a
        /// selected value, so the pre-selection of the room's current floor, department and
        /// category depends on how the view binds them.
        /// </summary>
        public ActionResult editRoom(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Room room = roomBL.findRoom(id);
                ViewBag.Floor_id = new SelectList(floorBL.listFloor(), "Floor_id", "Floor_name");
                ViewBag.Department_id = new SelectList(departmentBL.listDepartment(), "Department_id", "Department_name");
                ViewBag.Category_id = new SelectList(room_CategoryBL.listRoom_Category(), "Category_id", "Category_name");
                return View(room);
            }
        }

        /// <summary>
        /// Unlike addRoom, this action does not look up the category. Room_Rent is stored exactly
        /// as bound from the form, so a changed category does not change the rent on edit.
        /// </summary>
        [HttpPost]
        public ActionResult editRoom([Bind(Include = "Room_id,Room_no,Department_id,Category_id,Floor_id,Room_type,Room_status,Room_Rent")] Room room)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (roomBL.editRoom(room))
            {
                return RedirectToAction("listOfRoom");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        /// <summary>
        /// Removal runs on a plain GET by id. The value returned by removeRoom is ignored, so the
        /// user reaches the room list whether or not anything was removed.
        /// </summary>
        public ActionResult removeRoom(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                roomBL.removeRoom(id);
                return RedirectToAction("listOfRoom");
            }
        }

        /// <summary>
        /// The full list from listRoom goes to the view unfiltered. An empty list renders an empty
        /// view and does not redirect.
        /// </summary>
        public ActionResult listOfRoom()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                List<Room> roomList = roomBL.listRoom();
                return View(roomList);
            }
        }

        /// <summary>
        /// Whatever findRoom returns for the id, including no match, is passed straight to the view
        /// without checking.
        /// </summary>
        public ActionResult detailOfRoom(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Room room = roomBL.findRoom(id);
                return View(room);
            }
        }




        /// <summary>
        /// The department, floor, category and admin add forms need no dropdowns, so their GET
        /// actions only check the session and return the empty view.
        /// </summary>
        public ActionResult addDepartment()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                return View();
            }
        }

        /// <summary>
        /// Without a Bind attribute, every public settable property of Department that matches a
        /// posted field is bound.
        /// </summary>
        [HttpPost]
        public ActionResult addDepartment(Department department)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (departmentBL.addDepartment(department))
            {
                return RedirectToAction("listOfDepartment");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }


        /// <summary>
        /// Loads the department by id and passes it to the form. The form posts back to the
        /// overload below.
        /// </summary>
        public ActionResult editDepartment(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Department department = departmentBL.findDepartment(id);
                return View(department);
            }
        }

        /// <summary>
        /// The posted Department must carry its id so editDepartment can tell which record to
        /// change; that id comes from the form, not from the route.
        /// </summary>
        [HttpPost]
        public ActionResult editDepartment(Department department)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (departmentBL.editDepartment(department))
            {
                return RedirectToAction("listOfDepartment");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        /// <summary>
        /// Unlike the other remove actions, this one has no else branch. The behaviour is the same,
        /// because the early return already ends the method for a missing session.
        /// </summary>
        public ActionResult removeDepartment(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            departmentBL.removeDepartment(id);
            return RedirectToAction("listOfDepartment");
        }

        /// <summary>
        /// Department list for the view. The same listDepartment call also fills the room form
        /// dropdowns.
        /// </summary>
        public ActionResult listOfDepartment()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                List<Department> departmentList = departmentBL.listDepartment();
                return View(departmentList);
            }
        }

        /// <summary>
        /// Read-only view of one department, loaded the same way as for editing.
        /// </summary>
        public ActionResult detailOfDepartment(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Department department = departmentBL.findDepartment(id);
                return View(department);
            }
        }






        public ActionResult addFloor()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                return View();
            }
        }

        /// <summary>
        /// Floors posted here become choices in the room form's Floor_id dropdown, which is built
        /// from floorBL.listFloor.
        /// </summary>
        [HttpPost]
        public ActionResult addFloor(Floor floor)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (floorBL.addFloor(floor))
            {
                return RedirectToAction("listOfFloor");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }


        /// <summary>
        /// Edit form for one floor, loaded by the id in the route.
        /// </summary>
        public ActionResult editFloor(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Floor floor = floorBL.findFloor(id);
                return View(floor);
            }
        }

        /// <summary>
        /// On success the user returns to the floor list; a false from editFloor leads to the
        /// shared validation error page.
        /// </summary>
        [HttpPost]
        public ActionResult editFloor(Floor floor)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (floorBL.editFloor(floor))
            {
                return RedirectToAction("listOfFloor");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        /// <summary>
        /// The floor id comes from the route. The result of the removal is ignored and the user
        /// lands on the floor list.
        /// </summary>
        public ActionResult removeFloor(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                floorBL.removeFloor(id);
                return RedirectToAction("listOfFloor");
            }
        }

        /// <summary>
        /// Floor list for the view. The same listFloor call also fills the room form dropdown.
        /// </summary>
        public ActionResult listOfFloor()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                List<Floor> floorList = floorBL.listFloor();
                return View(floorList);
            }
        }

        /// <summary>
        /// Read-only view of one floor.
        /// </summary>
        public ActionResult detailOfFloor(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Floor floor = floorBL.findFloor(id);
                return View(floor);
            }
        }






        public ActionResult addRoom_Category()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                return View();
            }
        }

        /// <summary>
        /// Each category's Room_Rent is what addRoom copies onto new rooms of that category.
        /// </summary>
        [HttpPost]
        public ActionResult addRoom_Category(Room_Category room_Category)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (room_CategoryBL.addRoom_Category(room_Category))
            {
                return RedirectToAction("listOfRoom_Category");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }


        /// <summary>
        /// Loads one category for editing by its id.
        /// </summary>
        public ActionResult editRoom_Category(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Room_Category room_Category = room_CategoryBL.findRoom_Category(id);
                return View(room_Category);
            }
        }

        /// <summary>
        /// Saving a category goes through room_CategoryBL.editRoom_Category. Within this
        /// controller, rooms already created keep the rent they were given when added.
        /// </summary>
        [HttpPost]
        public ActionResult editRoom_Category(Room_Category room_Category)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (room_CategoryBL.editRoom_Category(room_Category))
            {
                return RedirectToAction("listOfRoom_Category");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        /// <summary>
        /// Removes a category by id and returns to the category list without checking the result.
        /// </summary>
        public ActionResult removeRoom_Category(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                room_CategoryBL.removeRoom_Category(id);
                return RedirectToAction("listOfRoom_Category");
            }
        }

        /// <summary>
        /// The category list shown here is the same source as the room form's Category_id dropdown.
        /// </summary>
        public ActionResult listOfRoom_Category()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                List<Room_Category> room_CategoryList = room_CategoryBL.listRoom_Category();
                return View(room_CategoryList);
            }
        }

        /// <summary>
        /// Read-only view of one category.
        /// </summary>
        public ActionResult detailOfRoom_Category(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Room_Category room_Category = room_CategoryBL.findRoom_Category(id);
                return View(room_Category);
            }
        }






        public ActionResult addAdmin()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                return View();
            }
        }

        /// <summary>
        /// Admins added here become the choices in the employee form's Admin_id dropdown.
        /// </summary>
        [HttpPost]
        public ActionResult addAdmin(Admin admin)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (adminBL.addAdmin(admin))
            {
                return RedirectToAction("listOfAdmin");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }


        /// <summary>
        /// Loads one admin for editing by its id.
        /// </summary>
        public ActionResult editAdmin(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Admin admin = adminBL.findAdmin(id);
                return View(admin);
            }
        }

        /// <summary>
        /// The posted Admin must carry its id for editAdmin to find the record.
        /// </summary>
        [HttpPost]
        public ActionResult editAdmin(Admin admin)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (adminBL.editAdmin(admin))
            {
                return RedirectToAction("listOfAdmin");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        /// <summary>
        /// Removes an admin by id and returns to the admin list whatever the outcome.
        /// </summary>
        public ActionResult removeAdmin(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                adminBL.removeAdmin(id);
                return RedirectToAction("listOfAdmin");
            }
        }

        /// <summary>
        /// The admin list shown here also feeds the Admin_id dropdown on the employee forms.
        /// </summary>
        public ActionResult listOfAdmin()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                List<Admin> adminList = adminBL.listAdmin();
                return View(adminList);
            }
        }

        /// <summary>
        /// The action name is detailAdmin rather than detailOfAdmin like the other detail actions,
        /// so links and routes must use this exact name.
        /// </summary>
        public ActionResult detailAdmin(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Admin admin = adminBL.findAdmin(id);
                return View(admin);
            }
        }





        /// <summary>
        /// The Admin_id dropdown uses each admin's Admin_id as its value and Admin_name as its
        /// text. The selected id is posted back and bound to Employee.Admin_id.
        /// </summary>
        public ActionResult addEmployee()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                ViewBag.Admin_id = new SelectList(adminBL.listAdmin(), "Admin_id", "Admin_name");
                return View();
            }
        }

        /// <summary>
        /// The whitelist includes Employee_password, so the password is bound straight from the
        /// form and passed to addEmployee as posted.
        /// </summary>
        [HttpPost]
        public ActionResult addEmployee([Bind(Include = "Employee_id,Employee_name,Employee_email,Employee_cnic,Employee_password,Employee_city,Employee_country,Employee_nationality,Admin_id")] Employee employee)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (employeeBL.addEmployee(employee))
            {
                return RedirectToAction("listOfEmployee");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }


        /// <summary>
        /// The dropdown is filled before the employee is loaded, and the SelectList has no selected
        /// value set, so pre-selecting the employee's current admin depends on the view binding
        /// Admin_id.
        /// </summary>
        public ActionResult editEmployee(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                ViewBag.Admin_id = new SelectList(adminBL.listAdmin(), "Admin_id", "Admin_name");
                Employee employee = employeeBL.findEmployee(id);
                return View(employee);
            }
        }

        /// <summary>
        /// Binds the same field list as the add action. Employee_id from the form identifies which
        /// employee editEmployee changes.
        /// </summary>
        [HttpPost]
        public ActionResult editEmployee([Bind(Include = "Employee_id,Employee_name,Employee_email,Employee_cnic,Employee_password,Employee_city,Employee_country,Employee_nationality,Admin_id")] Employee employee)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            if (employeeBL.editEmployee(employee))
            {
                return RedirectToAction("listOfEmployee");
            }
            else
            {
                return RedirectToAction("validationError", "Error");
            }
        }

        /// <summary>
        /// Removes an employee by id and returns to the employee list without checking the result.
        /// </summary>
        public ActionResult removeEmployee(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                employeeBL.removeEmployee(id);
                return RedirectToAction("listOfEmployee");
            }
        }

        /// <summary>
        /// All employees from listEmployee are passed to the view, with no paging or filtering
        /// here.
        /// </summary>
        public ActionResult listOfEmployee()
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                List<Employee> employeeList = employeeBL.listEmployee();
                return View(employeeList);
            }
        }

        /// <summary>
        /// The employee returned by findEmployee, or its absence, goes to the detail view
        /// unchecked.
        /// </summary>
        public ActionResult detailOfEmployee(int id)
        {
            if (Session["User_name"] == null)
            {
                return RedirectToAction("Login", "Register");
            }
            else
            {
                Employee employee = employeeBL.findEmployee(id);
                return View(employee);
            }
        }
    }
}
