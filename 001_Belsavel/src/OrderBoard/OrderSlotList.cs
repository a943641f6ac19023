/*
 * Wraps the backing message's slot array. Slots never returns null: when none is stored it hands
 * back a new empty array without saving it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
namespace Belsavel.OrderBoard {
    public class OrderSlotList : GameContextModel<OrderSlotListMessage, OrderSlotList> {
      public SingleOrderSlotMessage[] Slots {
        get {
          if (this.Data.slots!=null) {
            return this.Data.slots;
          }

          return new SingleOrderSlotMessage[0];
        }
      }

      /// <summary>
      /// Grows the array by one per call: with 3 slots, a length-4 array is made, the old slots are
      /// copied to indices 0–2, and msg goes to index 3.
      /// </summary>
      public void AddSlot(SingleOrderSlotMessage msg) {
        SingleOrderSlotMessage[] temp = this.Data.slots;
        int count = (temp!=null) ? temp.Length : 0;
        this.Data.slots = new SingleOrderSlotMessage[count + 1];
        if (temp != null) {
          temp.CopyTo(this.Data.slots, 0);
        }
        this.Data.slots[count] = msg;
      }
    }
} // Belsavel.OrderBoard
