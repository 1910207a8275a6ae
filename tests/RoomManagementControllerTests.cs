/*
 * Runs add, list, edit, detail and remove through the room-management controller for admins,
 * employees, departments, floors, room categories and rooms, then checks the matching BL add
 * methods against their required fields. Each round trip finds the new row's id from the list
 * screen, edits the row, reads it back on the detail screen and removes it, and a redirect to the
 * list action is expected after every change. Rooms are the case where a value is filled in from
 * another row: a new room takes its rent from its category.
 */
using System.Collections.Generic;
using System.Linq;
using Hotel_Management_System.BL;
using Hotel_Management_System.Controllers;
using Hotel_Management_System.Models;
using Xunit;

namespace Hotel_Management_System.Tests
{
    public class RoomManagementControllerTests : DatabaseTest
    {
        /// <summary>
        /// A fresh controller per call keeps each action independent of state left on an earlier
        /// controller instance.
        /// </summary>
        static RoomManagementController Controller()
        {
            return WithSession(new RoomManagementController());
        }

        static Admin NewAdmin()
        {
            return new Admin { Admin_name = "Bob", Admin_email = "bob@hotel.local", Admin_password = "secret", Admin_cnic = 5, Admin_city = "Lahore", Admin_country = "Pakistan" };
        }

        static Employee NewEmployee()
        {
            return new Employee { Employee_name = "Eve", Employee_email = "eve@hotel.local", Employee_password = "secret", Employee_cnic = 7, Employee_city = "Lahore", Employee_country = "Pakistan", Employee_nationality = "Pakistani", Admin_id = 1 };
        }

        static Room NewRoom()
        {
            // No rent is set here, so the room is expected to pick it up from category 1.
            return new Room { Room_no = "101", Department_id = 1, Category_id = 1, Floor_id = 1, Room_type = "Double", Room_status = "Non-Active" };
        }

        [Fact]
        public void Admins()
        {
            AssertRedirect(Controller().addAdmin(NewAdmin()), "listOfAdmin");
            // Picks Bob by name because the list already holds one other admin, as the Single
            // check after the removal shows.
            var admin = Model<List<Admin>>(Controller().listOfAdmin()).Single(x => x.Admin_name == "Bob");
            // The edit is built from a fresh object carrying the found id, so every field is sent
            // again, not just the changed city.
            var edited = NewAdmin();
            edited.Admin_id = admin.Admin_id;
            edited.Admin_city = "Karachi";
            AssertRedirect(Controller().editAdmin(edited), "listOfAdmin");
            Assert.Equal("Karachi", Model<Admin>(Controller().detailAdmin(admin.Admin_id)).Admin_city);
            AssertRedirect(Controller().removeAdmin(admin.Admin_id), "listOfAdmin");
            Assert.Single(Model<List<Admin>>(Controller().listOfAdmin()));
        }

        [Fact]
        public void Employees()
        {
            AssertRedirect(Controller().addEmployee(NewEmployee()), "listOfEmployee");
            // No employee is seeded, so the list holds only the one just added.
            var employee = Model<List<Employee>>(Controller().listOfEmployee()).Single();
            var edited = NewEmployee();
            edited.Employee_id = employee.Employee_id;
            edited.Employee_name = "Eva";
            AssertRedirect(Controller().editEmployee(edited), "listOfEmployee");
            Assert.Equal("Eva", Model<Employee>(Controller().detailOfEmployee(employee.Employee_id)).Employee_name);
            AssertRedirect(Controller().removeEmployee(employee.Employee_id), "listOfEmployee");
            Assert.Empty(Model<List<Employee>>(Controller().listOfEmployee()));
        }

        [Fact]
        public void Departments()
        {
            AssertRedirect(Controller().addDepartment(new Department { department_name = "Rooms" }), "listOfDepartment");
            int id = Model<List<Department>>(Controller().listOfDepartment()).Single().Department_id;
            AssertRedirect(Controller().editDepartment(new Department { Department_id = id, department_name = "Kitchen" }), "listOfDepartment");
            Assert.Equal("Kitchen", Model<Department>(Controller().detailOfDepartment(id)).department_name);
            AssertRedirect(Controller().removeDepartment(id), "listOfDepartment");
            Assert.Empty(Model<List<Department>>(Controller().listOfDepartment()));
        }

        [Fact]
        public void Floors()
        {
            AssertRedirect(Controller().addFloor(new Floor { Floor_name = "Ground", Floor_number = 1 }), "listOfFloor");
            int id = Model<List<Floor>>(Controller().listOfFloor()).Single().Floor_id;
            AssertRedirect(Controller().editFloor(new Floor { Floor_id = id, Floor_name = "First", Floor_number = 2 }), "listOfFloor");
            Assert.Equal(2, Model<Floor>(Controller().detailOfFloor(id)).Floor_number);
            AssertRedirect(Controller().removeFloor(id), "listOfFloor");
            Assert.Empty(Model<List<Floor>>(Controller().listOfFloor()));
        }

        [Fact]
        public void RoomCategories()
        {
            AssertRedirect(Controller().addRoom_Category(new Room_Category { Category_Name = "Suite", Room_Rent = 100 }), "listOfRoom_Category");
            int id = Model<List<Room_Category>>(Controller().listOfRoom_Category()).Single().Category_id;
            AssertRedirect(Controller().editRoom_Category(new Room_Category { Category_id = id, Category_Name = "Suite", Room_Rent = 120 }), "listOfRoom_Category");
            Assert.Equal(120, Model<Room_Category>(Controller().detailOfRoom_Category(id)).Room_Rent);
            AssertRedirect(Controller().removeRoom_Category(id), "listOfRoom_Category");
            Assert.Empty(Model<List<Room_Category>>(Controller().listOfRoom_Category()));
        }

        [Fact]
        public void RoomsTakeTheirCategoryRent()
        {
            // Category 1 with rent 100 has to exist before the room is added, since the room reads
            // its rent from it.
            Controller().addRoom_Category(new Room_Category { Category_Name = "Suite", Room_Rent = 100 });
            AssertRedirect(Controller().addRoom(NewRoom()), "listOfRoom");
            var room = Model<List<Room>>(Controller().listOfRoom()).Single();
            // The room was added with no rent and now shows 100, taken from its category.
            Assert.Equal(100, room.Room_Rent);

            var edited = NewRoom();
            edited.Room_id = room.Room_id;
            edited.Room_no = "102";
            // The edit sends the stored rent back, and after saving the rent is still 100.
            edited.Room_Rent = room.Room_Rent;
            AssertRedirect(Controller().editRoom(edited), "listOfRoom");
            var stored = Model<Room>(Controller().detailOfRoom(room.Room_id));
            Assert.Equal("102", stored.Room_no);
            Assert.Equal(100, stored.Room_Rent);

            // A room with no Room_no is refused and sent to the error page.
            AssertRedirect(Controller().addRoom(new Room { Category_id = 1, Department_id = 1, Floor_id = 1, Room_type = "Double" }), "validationError", "Error");
            AssertRedirect(Controller().removeRoom(room.Room_id), "listOfRoom");
            Assert.Empty(Model<List<Room>>(Controller().listOfRoom()));
        }

        [Fact]
        public void BLsRefuseMissingFields()
        {
            // The field names listed are the ones each BL add method is expected to refuse when
            // they are left empty.
            AssertEachRequired(NewAdmin, new AdminBL().addAdmin, "Admin_name", "Admin_email", "Admin_password", "Admin_cnic", "Admin_city", "Admin_country");
            AssertEachRequired(NewEmployee, new EmployeeBL().addEmployee, "Employee_name", "Employee_email", "Employee_password", "Employee_cnic", "Employee_country", "Employee_nationality");
            AssertEachRequired(() => new Department { department_name = "Rooms" }, new DepartmentBL().addDepartment, "department_name");
            AssertEachRequired(() => new Floor { Floor_name = "Ground", Floor_number = 1 }, new FloorBL().addFloor, "Floor_name", "Floor_number");
            AssertEachRequired(NewRoom, new RoomBL().addRoom, "Room_no", "Department_id", "Category_id", "Floor_id", "Room_type");
        }
    }
}
