/*
 * A serializable pairing of a scene object with a notice type, so views can toggle objects per
 * notice type.
 */
using System;
using Belsavel.LimitedTimeEvents;
using UnityEngine;

namespace Belsavel.Game.BingoEvents
{
    [Serializable]
    public class BingoEventNoticeTypeViewObject
    {
        public GameObject gameObject;
        public LimitedTimeEventNoticeType noticeType;
    }
}
