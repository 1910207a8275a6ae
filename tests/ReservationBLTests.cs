/*
 * Exercises ReservationBL directly: its add methods for reservations and payments return an id,
 * and its add methods are checked against their required fields. Add methods that return an int
 * are wrapped with != 0 for the field checks, so a zero return is read as a refusal. The last test
 * checks that deleting a room booking keeps its parent reservation.
 */
using System;
using Hotel_Management_System.BL;
using Hotel_Management_System.Models;
using Xunit;

namespace Hotel_Management_System.Tests
{
    public class ReservationBLTests : DatabaseTest
    {
        static Reservation NewReservation()
        {
            return new Reservation { Customer_id = 1, Reservation_members = 2, Reservation_from = DateTime.Today, Reservation_to = DateTime.Today.AddDays(2), Reservation_Status = "Active" };
        }

        [Fact]
        public void AddReservationAndPaymentReturnTheReservationId()
        {
            var bl = new ReservationBL();
            int first = bl.addReservation(NewReservation());
            int second = bl.addReservation(NewReservation());
            // Ids are handed out in sequence, so the second reservation gets the first id plus
            // one.
            Assert.Equal(first + 1, second);

            // The payment add returns the id of the reservation the payment belongs to, not a
            // payment id.
            int paid = bl.addReservation_Paid(new Reservation_Paid { Reservation_Id = second, Reservation_Paid_Amount = 50, Reservation_Paid_Date = DateTime.Today });
            Assert.Equal(second, paid);
        }

        [Fact]
        public void AddRefusesMissingFields()
        {
            var bl = new ReservationBL();
            AssertEachRequired(NewReservation, r => bl.addReservation(r) != 0, "Reservation_members", "Reservation_from", "Reservation_to", "Customer_id");
            AssertEachRequired(() => new Reservation_Paid { Reservation_Id = 1, Reservation_Paid_Amount = 50, Reservation_Paid_Date = DateTime.Today }, p => bl.addReservation_Paid(p) != 0, "Reservation_Paid_Amount", "Reservation_Paid_Date", "Reservation_Id");
            AssertEachRequired(() => new Reservation_Note { Reservation_Id = 1, Reservation_Note_Des = "Towels" }, bl.addReservation_Note, "Reservation_Note_Des", "Reservation_Id");
            AssertEachRequired(() => new Room_Reservation { Room_id = 1, Reservation_id = 1, Reserve_From = DateTime.Today, Reserve_To = DateTime.Today }, bl.addRoom_Reservation, "Room_id", "Reservation_id", "Reserve_From", "Reserve_To");
        }

        [Fact]
        public void RemoveRoom_ReservationLeavesTheReservation()
        {
            var bl = new ReservationBL();
            int id = bl.addReservation(NewReservation());
            var roomReservation = new Room_Reservation { Room_id = 1, Reservation_id = id, Reserve_From = DateTime.Today, Reserve_To = DateTime.Today.AddDays(1) };
            // Room_Reservation_id is read from this same object below, so the add fills in the new
            // id on the object passed in.
            Assert.True(bl.addRoom_Reservation(roomReservation));

            Assert.True(bl.removeRoom_Reservation(roomReservation.Room_Reservation_id));
            Assert.Empty(bl.listRoom_Reservation());
            // A new BL instance re-reads the reservation from storage after the room booking is
            // gone.
            Assert.NotNull(new ReservationBL().findReservation(id));
        }
    }
}
