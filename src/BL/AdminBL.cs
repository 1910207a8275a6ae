/*
 * Validates admin records before handing them to AdminDAL: add and edit refuse incomplete input,
 * while remove, list and find forward their arguments unchanged. Each AdminBL owns the AdminDAL
 * created with it.
 */
using System.Collections.Generic;
using Hotel_Management_System.DAL;
using Hotel_Management_System.Models;

namespace Hotel_Management_System.BL
{
    public class AdminBL
    {
        AdminDAL adminDAL = new AdminDAL();

        public bool addAdmin(Admin admin)
        {
            // Any null text field or a cnic of 0 makes add return false without calling the DAL;
            // empty strings are not caught.
            if (admin.Admin_name == null || admin.Admin_email == null || admin.Admin_country == null || admin.Admin_cnic == 0 || admin.Admin_city == null || admin.Admin_password == null)
            {
                return false;
            }
            return adminDAL.addAdmin(admin);
        }

        public bool editAdmin(Admin admin)
        {
            if (admin.Admin_name == null || admin.Admin_email == null || admin.Admin_country == null || admin.Admin_cnic == 0 || admin.Admin_city == null || admin.Admin_password == null)
            {
                return false;
            }
            return adminDAL.updateAdmin(admin);
        }

        public bool removeAdmin(int id)
        {
            return adminDAL.removeAdmin(id);
        }

        public List<Admin> listAdmin()
        {
            return adminDAL.listAdmin();
        }

        public Admin findAdmin(int id)
        {
            return adminDAL.findAdmin(id);
        }
    }
}
