using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ConstrainedExecution;
using quarefen.excel;
using ExcelLibInterop;
namespace ExcelLibInterop
{
    /// <summary>
    /// Abstraktna C# wrapper klasa koja ce sluziti da programeri iz korisniskog programa za prikaz
    /// mogu da subklasuju ovu klasu u C# kodu, i da registruju instancu te subklase preko funkcije SheetWrapper::sub().
    /// Pozivaju se asinhrono
    /// </summary>
    public abstract class EventsSubscriber : IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool OnEvent(int EventType, DocEventData data, string docId);

        public abstract void Release();

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
