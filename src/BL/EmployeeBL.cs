/*
 * Checks employee records before handing them to EmployeeDAL's addEmployee and editEmployee;
 * remove, find and ListEmployee are forwarded as they are. Add and edit apply the identical
 * six-field rule.
 */
using System.Collections.Generic;
using Hotel_Management_System.DAL;
using Hotel_Management_System.Models;

namespace Hotel_Management_System.BL
{
    public class EmployeeBL
    {
        EmployeeDAL employeeDAL = new EmployeeDAL();

        public bool addEmployee(Employee employee)
        {
            // Name, email, password, country and nationality must be non-null and cnic non-zero;
            // other fields are not checked here, and a failed check returns false without reaching
            // the DAL.
            if (employee.Employee_name == null || employee.Employee_email == null || employee.Employee_cnic == 0 || employee.Employee_password == null || employee.Employee_country == null || employee.Employee_nationality == null)
            {
                return false;
            }
            return employeeDAL.addEmployee(employee);
        }

        public bool editEmployee(Employee employee)
        {
            if (employee.Employee_name == null || employee.Employee_email == null || employee.Employee_cnic == 0 || employee.Employee_password == null || employee.Employee_country == null || employee.Employee_nationality == null)
            {
                return false;
            }
            return employeeDAL.editEmployee(employee);
        }

        public bool removeEmployee(int id)
        {
            return employeeDAL.removeEmployee(id);
        }

        public List<Employee> listEmployee()
        {
            // Calls the DAL's ListEmployee, the one capitalised method name among this class's
            // calls.
            return employeeDAL.ListEmployee();
        }

        public Employee findEmployee(int id)
        {
            return employeeDAL.findEmployee(id);
        }
    }
}
