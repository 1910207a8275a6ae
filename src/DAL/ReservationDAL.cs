/*
 * Handles reservations and their dependent payments, notes and room bookings through a single
 * context. addReservation and addReservation_Paid return ids instead of bools so callers can link
 * further rows. Each write saves immediately, so a reservation and its dependents are committed in
 * separate transactions.
 */
using Hotel_Management_System.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Hotel_Management_System.DAL
{
    public class ReservationDAL
    {
        HMSYSTEMEntities db;
        public ReservationDAL()
        {
            db = new HMSYSTEMEntities();
        }
        /// <summary>
        /// Reservation_id is database-generated by EF's convention for an int key, and after
        /// SaveChanges it holds the new row's key. That key is returned so dependent rows can
        /// reference it, with 0 standing for the -1 case.
        /// </summary>
        public int addReservation(Reservation reservation)
        {
            db.Reservation.Add(reservation);
            if (db.SaveChanges() == -1)
            {
                return 0;
            }
            return reservation.Reservation_id;
        }
        public bool updateReservation(Reservation reservation)
        {
            db.Entry(reservation).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeReservation(int id)
        {
            // Deleting a reservation removes only that row here; payments, notes and room bookings
            // are not touched. Whether the database refuses or cascades depends on its
            // constraints, and a refusal surfaces as an exception.
            Reservation reservation = db.Reservation.Find(id);
            if (reservation == null)
            {
                return false;
            }
            db.Reservation.Remove(reservation);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Reservation> listReservation()
        {
            return db.Reservation.ToList();
        }

        public Reservation findReservation(int id)
        {
            return db.Reservation.Find(id);
        }

        public int addReservation_Paid(Reservation_Paid reservation_Paid)
        {
            db.Reservation_Paid.Add(reservation_Paid);
            if (db.SaveChanges() == -1)
            {
                return 0;
            }
            // This returns Reservation_Id, the reservation the payment belongs to, not the
            // payment's own Reservation_Paid_Id. For a payment on reservation 7 the result is 7,
            // whatever key the new row received.
            return reservation_Paid.Reservation_Id;
        }
        public bool updateReservation_Paid(Reservation_Paid reservation_Paid)
        {
            // Every column is overwritten, so a null Reservation_Paid_Date on the passed object
            // clears the stored date, and an unset amount writes 0.
            db.Entry(reservation_Paid).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeReservation_Paid(int id)
        {
            Reservation_Paid reservation_Paid = db.Reservation_Paid.Find(id);
            if (reservation_Paid == null)
            {
                return false;
            }
            db.Reservation_Paid.Remove(reservation_Paid);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Reservation_Paid> listReservation_Paid()
        {
            return db.Reservation_Paid.ToList();
        }

        public Reservation_Paid findReservation_Paid(int id)
        {
            return db.Reservation_Paid.Find(id);
        }

        /// <summary>
        /// A note points at its reservation only by Reservation_Id; adding one neither loads nor
        /// changes the reservation itself.
        /// </summary>
        public bool addReservation_Note(Reservation_Note reservation_Note)
        {
            db.Reservation_Note.Add(reservation_Note);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool updateReservation_Note(Reservation_Note reservation_Note)
        {
            db.Entry(reservation_Note).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool removeReservation_Note(int id)
        {
            Reservation_Note reservation_Note = db.Reservation_Note.Find(id);
            if (reservation_Note == null)
            {
                return false;
            }
            db.Reservation_Note.Remove(reservation_Note);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Reservation_Note> listReservation_Note()
        {
            return db.Reservation_Note.ToList();
        }

        public Reservation_Note findReservation_Note(int id)
        {
            return db.Reservation_Note.Find(id);
        }

        /// <summary>
        /// The booking's Room_Rent is stored as passed, in a column separate from any rent on the
        /// Room row, so a later change to a room's rent leaves existing bookings unchanged.
        /// </summary>
        public bool addRoom_Reservation(Room_Reservation room_Reservation)
        {
            // Reserve_From and Reserve_To are saved as given; nothing here compares them with each
            // other or with other bookings of the same Room_id.
            db.Room_Reservation.Add(room_Reservation);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        public bool updateRoom_Reservation(Room_Reservation room_Reservation)
        {
            db.Entry(room_Reservation).State = EntityState.Modified;
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes one room booking by its own key, and the reservation it belonged to stays in
        /// place.
        /// </summary>
        public bool removeRoom_Reservation(int id)
        {
            Room_Reservation room_Reservation = db.Room_Reservation.Find(id);
            if (room_Reservation == null)
            {
                return false;
            }
            db.Room_Reservation.Remove(room_Reservation);
            if (db.SaveChanges() == -1)
            {
                return false;
            }
            return true;
        }

        public List<Room_Reservation> listRoom_Reservation()
        {
            return db.Room_Reservation.ToList();
        }

        public Room_Reservation findRoom_Reservation(int id)
        {
            return db.Room_Reservation.Find(id);
        }
    }
}
