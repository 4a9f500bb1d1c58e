// Stand-in for SQLite.CodeFirst's IHistory (the SQLite.CodeFirst library is not served on NuGet):
// a row of the model history that tells which model a database was created from.
using System;

namespace SQLite.CodeFirst
{
    public interface IHistory
    {
        string Hash { get; set; }
        string Context { get; set; }
        DateTime CreateDate { get; set; }
    }
}
