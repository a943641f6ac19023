/*
 * Treats the backing message's ticket list as a queue whose front is index 0. Callers can peek at
 * or pop the front ticket, while GetTickets hands back the live list itself, creating and storing
 * an empty one if none exists.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
namespace Belsavel.OrderBoard {
    public class OrderTicketList : GameContextModel<OrderTicketListMessage, OrderTicketList> {
      // Helper function to load an order ticket by ID.
      private SingleOrderTicketMessage LoadById(string id) {
        foreach(SingleOrderTicketMessage t in this.Data.tickets) {
          if (id == t.id) {
            return t;
          }
        }
        return null;
      }

      /** Getters */
      public List<SingleOrderTicketMessage> GetTickets() {
        if (this.Data.tickets==null) {
          this.Data.tickets = new List<SingleOrderTicketMessage>();
        }
        return this.Data.tickets;
      }

      /** Helper functions */
      public bool HasTickets() {
        return ((this.Data.tickets != null) &&
                (this.Data.tickets.Count > 0));
      }

      /// <summary>
      /// Returns only the front ticket's id, or null when the list is missing or empty.
      /// </summary>
      public string PeekTopTicket() {
        if (!HasTickets()) {
          return null;
        }

        return this.Data.tickets[0].id;
      }

      /// <summary>
      /// Removes index 0 and shifts the rest forward; returns null rather than throwing when there
      /// is nothing to pop.
      /// </summary>
      public SingleOrderTicketMessage PopTopTicket() {
        if (!HasTickets()) {
          return null;
        }

        SingleOrderTicketMessage ret = this.Data.tickets[0];
        this.Data.tickets.RemoveAt(0);
        return ret;
      }

      // Accessors
      public int MinTickets { get { return this.Data.minTickets; }}
    }
} // Belsavel.OrderBoard
