// Remplaçant de la bibliothèque NUnrar : les options d'extraction que nomme downloading_runtime.
using System;

namespace NUnrar.Common
{
    [Flags]
    public enum ExtractOptions
    {
        None = 0,
        Overwrite = 1,
        ExtractFullPath = 2
    }
}
