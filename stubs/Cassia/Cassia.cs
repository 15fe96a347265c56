// ZASTĘPNIK (stand-in) biblioteki Cassia - API sesji Windows Terminal Services.
// Tu nie ma sesji Windows: jedyną aktywną sesją jest użytkownik, jako który działa proces,
// a Logoff tylko wypisuje wiersz z nazwą użytkownika, żeby wylogowanie było widać.
using System;
using System.Collections.Generic;

namespace Cassia
{
    /// <summary>
    /// Only Active exists here; Cassia's ConnectionState also has values such as Disconnected and
    /// Idle.
    /// </summary>
    public enum ConnectionState
    {
        Active
    }

    public interface ITerminalServicesSession
    {
        string UserName { get; }
        ConnectionState ConnectionState { get; }
        void Logoff(bool synchronous);
    }

    public interface ITerminalServer : IDisposable
    {
        void Open();
        void Close();
        IList<ITerminalServicesSession> GetSessions();
    }

    public interface ITerminalServicesManager
    {
        ITerminalServer GetLocalServer();
    }

    public class TerminalServicesManager : ITerminalServicesManager
    {
        public ITerminalServer GetLocalServer()
        {
            return new LocalServer();
        }

        private class LocalServer : ITerminalServer
        {
            private bool isOpen;

            public void Open() { isOpen = true; }
            public void Close() { isOpen = false; }
            public void Dispose() { Close(); }

            public IList<ITerminalServicesSession> GetSessions()
            {
                if (!isOpen)
                {
                    throw new InvalidOperationException("Serwer nie jest otwarty.");
                }
                return new List<ITerminalServicesSession> { new ProcessSession() };
            }
        }

        private class ProcessSession : ITerminalServicesSession
        {
            public string UserName { get { return Environment.UserName; } }
            public ConnectionState ConnectionState { get { return ConnectionState.Active; } }

            /// <summary>
            /// The synchronous argument is ignored; in Cassia, true waits for the logoff to finish.
            /// </summary>
            public void Logoff(bool synchronous)
            {
                Console.WriteLine("Logoff: wylogowanie użytkownika " + UserName);
            }
        }
    }
}
