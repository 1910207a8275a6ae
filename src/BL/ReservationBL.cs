/*
 * Validates four kinds of reservation data before ReservationDAL stores them: reservations,
 * payments, notes and room bookings. Each group offers add, edit, remove, list and find; add and
 * edit share one rule per group, and the rest are forwarded unchanged. Reservation and payment
 * adds return an int, where 0 means the input was refused, while the other adds and every edit
 * return bool.
 */
using System.Collections.Generic;
using Hotel_Management_System.DAL;
using Hotel_Management_System.Models;

namespace Hotel_Management_System.BL
{
    public class ReservationBL
    {
        /// <summary>
        /// One ReservationDAL instance handles all four groups.
        /// </summary>
        ReservationDAL reservationDAL = new ReservationDAL();

        /// <summary>
        /// Returns 0 when validation fails; otherwise returns the int produced by the DAL's
        /// addReservation, unchanged.
        /// </summary>
        public int addReservation(Reservation reservation)
        {
            // Members, both dates and a non-zero customer id are required; the dates are only
            // tested for null, not compared, so an end before the start passes.
            if (reservation.Reservation_members == null || reservation.Reservation_from == null || reservation.Reservation_to == null || reservation.Customer_id == 0)
            {
                return 0;
            }
            return reservationDAL.addReservation(reservation);
        }

        public bool editReservation(Reservation reservation)
        {
            // Edit applies the add rule but reports failure as false rather than 0.
            if (reservation.Reservation_members == null || reservation.Reservation_from == null || reservation.Reservation_to == null || reservation.Customer_id == 0)
            {
                return false;
            }
            return reservationDAL.updateReservation(reservation);
        }

        public bool removeReservation(int id)
        {
            return reservationDAL.removeReservation(id);
        }

        public List<Reservation> listReservation()
        {
            return reservationDAL.listReservation();
        }

        public Reservation findReservation(int id)
        {
            return reservationDAL.findReservation(id);
        }

        // reservation paid below this line

        public int addReservation_Paid(Reservation_Paid reservation_Paid)
        {
            // An amount of 0, a null date or a reservation id of 0 makes this return 0; any
            // non-zero amount, negative included, is passed on.
            if (reservation_Paid.Reservation_Paid_Amount == 0 || reservation_Paid.Reservation_Paid_Date == null || reservation_Paid.Reservation_Id == 0)
            {
                return 0;
            }
            return reservationDAL.addReservation_Paid(reservation_Paid);
        }

        public bool editReservation_Paid(Reservation_Paid reservation_Paid)
        {
            if (reservation_Paid.Reservation_Paid_Amount == 0 || reservation_Paid.Reservation_Paid_Date == null || reservation_Paid.Reservation_Id == 0)
            {
                return false;
            }
            return reservationDAL.updateReservation_Paid(reservation_Paid);
        }

        public bool removeReservation_Paid(int id)
        {
            return reservationDAL.removeReservation_Paid(id);
        }

        public List<Reservation_Paid> listReservation_Paid()
        {
            // Returns every payment record the DAL lists, with no per-reservation filter.
            return reservationDAL.listReservation_Paid();
        }

        public Reservation_Paid findReservation_Paid(int id)
        {
            return reservationDAL.findReservation_Paid(id);
        }

        // reservation note below this line

        public bool addReservation_Note(Reservation_Note reservation_Note)
        {
            // A note needs its text and the reservation id it belongs to; the text is only tested
            // for null.
            if (reservation_Note.Reservation_Note_Des  == null || reservation_Note.Reservation_Id == 0)
            {
                return false;
            }
            return reservationDAL.addReservation_Note(reservation_Note);
        }

        public bool editReservation_Note(Reservation_Note reservation_Note)
        {
            if (reservation_Note.Reservation_Note_Des  == null || reservation_Note.Reservation_Id == 0)
            {
                return false;
            }
            return reservationDAL.updateReservation_Note(reservation_Note);
        }

        public bool removeReservation_Note(int id)
        {
            return reservationDAL.removeReservation_Note(id);
        }

        public List<Reservation_Note> listReservation_Note()
        {
            // Lists notes of every reservation; no filtering by reservation is done here.
            return reservationDAL.listReservation_Note();
        }

        public Reservation_Note findReservation_Note(int id)
        {
            return reservationDAL.findReservation_Note(id);
        }

        // reservation of room below this line

        public bool addRoom_Reservation(Room_Reservation reservation)
        {
            // Room booking needs room and reservation ids and both dates; as with reservations,
            // the dates are not compared against each other.
            if (reservation.Room_id == 0 || reservation.Reservation_id == 0 || reservation.Reserve_From == null || reservation.Reserve_To == null)
            {
                return false;
            }
            return reservationDAL.addRoom_Reservation(reservation);
        }
        
        public bool editRoom_Reservation(Room_Reservation reservation)
        {
            // Same four-field rule as addRoom_Reservation.
            if (reservation.Room_id == 0 || reservation.Reservation_id == 0 || reservation.Reserve_From == null || reservation.Reserve_To == null)
            {
                return false;
            }
            return reservationDAL.updateRoom_Reservation(reservation);
        }

        public bool removeRoom_Reservation(int id)
        {
            return reservationDAL.removeRoom_Reservation(id);
        }

        public List<Room_Reservation> listRoom_Reservation()
        {
            return reservationDAL.listRoom_Reservation();
        }

        public Room_Reservation findRoom_Reservation(int id)
        {
            return reservationDAL.findRoom_Reservation(id);
        }

    }
}
