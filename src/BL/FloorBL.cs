/*
 * Checks floor records before FloorDAL stores them; remove, list and find go straight through.
 */
using System.Collections.Generic;
using Hotel_Management_System.DAL;
using Hotel_Management_System.Models;

namespace Hotel_Management_System.BL
{
    public class FloorBL
    {
        FloorDAL floorDAL = new FloorDAL();

        public bool addFloor(Floor floor)
        {
            // A null name or a Floor_number of 0 is refused, so a floor numbered 0 cannot be added
            // or edited; negative numbers pass.
            if (floor.Floor_name == null || floor.Floor_number == 0)
            {
                return false;
            }
            return floorDAL.addFloor(floor);
        }

        public bool editFloor(Floor floor)
        {
            if (floor.Floor_name == null || floor.Floor_number == 0)
            {
                return false;
            }
            return floorDAL.updateFloor(floor);
        }

        /// <summary>
        /// Forwards the id unchanged; whatever the DAL reports is returned.
        /// </summary>
        public bool removeFloor(int id)
        {
            return floorDAL.removeFloor(id);
        }

        public List<Floor> listFloor()
        {
            return floorDAL.listFloor();
        }

        public Floor findFloor(int id)
        {
            return floorDAL.findFloor(id);
        }
    }
}
