/*
 * Declares callbacks that carry received and sent data as strings.
 */
using System;
using System.Reflection.Emit;

namespace TalraVex
{
    public delegate void OnDataReceivedEventHandler(String data);
    public delegate void OnDataSentEventHandler(String data);
}
