/*
 * Sink contract used by Log: accept a composed message with its level, and expose a path.
 */
using System;

namespace VALVOBEX.NorbeRix.Common.Logging
{
    interface ILogWriter
    {
        void SendMessage(String message, LogLevel level);

        String Path { get; }
    }
}
