// Stand-in for System.DirectoryServices.AccountManagement (Active Directory, a sign-in service that
// Mono lacks): the domain named in the context is the text file App_Data/<domain>.txt of the site,
// one account a line: account;password;given name;middle name;surname;e-mail.
using System;
using System.IO;
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType { Domain = 1 }

    public enum ContextOptions { Negotiate = 1 }

    public class PrincipalContext : IDisposable
    {
        internal readonly string[][] Cuentas;

        public PrincipalContext(ContextType contextType, string name)
        {
            Cuentas = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", name + ".txt"))
                .Select(l => l.Split(';')).Where(c => c.Length == 6).ToArray();
        }

        public bool ValidateCredentials(string userName, string password, ContextOptions options)
        {
            return Cuentas.Any(c => c[0] == userName && c[1] == password);
        }

        public void Dispose() { }
    }

    public class UserPrincipal : IDisposable
    {
        public string GivenName { get; private set; }
        public string MiddleName { get; private set; }
        public string Surname { get; private set; }
        public string EmailAddress { get; private set; }

        public static UserPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            var c = context.Cuentas.FirstOrDefault(x => x[0] == identityValue);
            return c == null ? null : new UserPrincipal { GivenName = c[2], MiddleName = c[3], Surname = c[4], EmailAddress = c[5] };
        }

        public void Dispose() { }
    }
}
