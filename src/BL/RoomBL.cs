/*
 * Checks room records before RoomDAL stores them; remove, list and find pass through untouched.
 */
using System.Collections.Generic;
using Hotel_Management_System.DAL;
using Hotel_Management_System.Models;

namespace Hotel_Management_System.BL
{
    public class RoomBL
    {
        RoomDAL roomDAL = new RoomDAL();

        public bool addRoom(Room room)
        {
            // A room needs non-zero category, department and floor ids plus a non-null number and
            // type; a failed check returns false without calling the DAL.
            if (room.Category_id == 0 || room.Department_id == 0 || room.Floor_id == 0 || room.Room_no == null || room.Room_type == null)
            {
                return false;
            }
            return roomDAL.addRoom(room);
        }

        public bool editRoom(Room room)
        {
            // Edit enforces the same five-field rule as add.
            if (room.Category_id == 0 || room.Department_id == 0 || room.Floor_id == 0 || room.Room_no == null || room.Room_type == null)
            {
                return false;
            }
            return roomDAL.updateRoom(room);
        }

        public bool removeRoom(int id)
        {
            return roomDAL.removeRoom(id);
        }

        public List<Room> listRoom()
        {
            return roomDAL.listRoom();
        }

        public Room findRoom(int id)
        {
            return roomDAL.findRoom(id);
        }
    }
}
