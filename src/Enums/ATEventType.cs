/*
 * Event kinds run from 0 to 17 in order, and Unknown sits apart at 999. The default value, 0, is
 * Start rather than Unknown.
 */
using System;

namespace PD2015.Enums
{
    public enum ATEventType
    {
        Start = 0,
        Stop = 1,
        Queue = 2,
        User = 3,
        Tracking = 4,
        Print = 5,
        Mail = 6,
        Server = 7,
        Decision = 8,
        SQL = 9,
        Code = 10,
        Timer = 11,
        FAX = 12,
        SetData = 13,
        Rule = 14,
        Export = 15,
        CallSubProcess = 16,
        Convert = 17,

        Unknown = 999,
    }
}
