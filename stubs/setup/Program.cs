// Remplaçant des programmes d'installation de Windows (ndp48-x86-x64-allos-enu.exe,
// NDP451-KB2858728-x86-x64-AllOS-ENU.exe, vcredist_x86.exe, vcredist_x64.exe) : copié sous
// ces noms dans le dossier RUNTIME19, il n'installe rien. Il ajoute son nom de fichier et
// ses arguments au journal des appels que nomme la variable JOURNAL_APPELS, et rend 0.
using System;
using System.IO;
using System.Reflection;

static class Program
{
    static int Main(string[] args)
    {
        string journal = Environment.GetEnvironmentVariable("JOURNAL_APPELS");
        if (!string.IsNullOrEmpty(journal))
            File.AppendAllText(journal, Path.GetFileName(Assembly.GetEntryAssembly().Location)
                + " " + string.Join(" ", args) + Environment.NewLine);
        return 0;
    }
}
