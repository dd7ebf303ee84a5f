// Remplaçant de la bibliothèque NUnrar, que le registre ne sert pas : seuls les membres
// qu'appelle downloading_runtime, la lecture et l'extraction étant faites par SharpCompress.
using System;
using System.Collections.Generic;
using System.Linq;
using NUnrar.Common;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace NUnrar.Archive
{
    public class RarArchive : IDisposable
    {
        readonly SharpCompress.Archives.Rar.RarArchive archive;

        RarArchive(SharpCompress.Archives.Rar.RarArchive archive)
        {
            this.archive = archive;
        }

        /// Ouvre l'archive RAR du chemin donné.
        public static RarArchive Open(string filePath)
        {
            return new RarArchive(SharpCompress.Archives.Rar.RarArchive.Open(filePath));
        }

        /// Les fichiers de l'archive.
        public IEnumerable<RarArchiveEntry> Entries
        {
            get { return archive.Entries.Select(entry => new RarArchiveEntry(entry)); }
        }

        /// Ferme le fichier de l'archive.
        public void Dispose()
        {
            archive.Dispose();
        }
    }

    public class RarArchiveEntry
    {
        readonly IArchiveEntry entry;

        internal RarArchiveEntry(IArchiveEntry entry)
        {
            this.entry = entry;
        }

        /// Le chemin du fichier dans l'archive.
        public string FilePath
        {
            get { return entry.Key; }
        }

        /// Écrit le contenu du fichier dans destinationFileName.
        public void WriteToFile(string destinationFileName, ExtractOptions options)
        {
            entry.WriteToFile(destinationFileName, new ExtractionOptions
            {
                Overwrite = (options & ExtractOptions.Overwrite) != 0,
                ExtractFullPath = (options & ExtractOptions.ExtractFullPath) != 0
            });
        }
    }
}
