/*
 * Passes department records to DepartmentDAL, refusing add or edit only when the name is null;
 * remove, list and find are plain pass-throughs.
 */
using System.Collections.Generic;
using Hotel_Management_System.DAL;
using Hotel_Management_System.Models;

namespace Hotel_Management_System.BL
{
    public class DepartmentBL
    {
        DepartmentDAL departmentDAL = new DepartmentDAL();

        public bool addDepartment(Department department)
        {
            // The name is the sole required field; an empty name passes, and a null one returns
            // false before the DAL is called.
            if (department.department_name == null)
            {
                return false;
            }
            return departmentDAL.addDepartment(department);
        }

        public bool editDepartment(Department department)
        {
            // Edit applies the same single-field rule as add.
            if (department.department_name == null)
            {
                return false;
            }
            return departmentDAL.updateDepartment(department);
        }

        public bool removeDepartment(int id)
        {
            return departmentDAL.removeDepartment(id);
        }

        public List<Department> listDepartment()
        {
            return departmentDAL.listDepartment();
        }

        public Department findDepartment(int id)
        {
            return departmentDAL.findDepartment(id);
        }
    }
}
