using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Cylarel.Licensing;

namespace Cylarel.ShapeFileEditor.Models
{
    /// <summary>
    /// Imports the shapes of a library file into an open library.
    /// </summary>
    internal static class ShapeLibraryImporter
    {
        /// <summary>
        /// Reads the file as a shape template library and moves its items into the library, which
        /// is then marked as importing so that it is saved before the editor closes. The library
        /// joins the open libraries if it is not among them.
        /// </summary>
        internal static async Task ImportTask(License license, Dispatcher dispatcher, string fileName, ShapeTemplateLibrary library, ICollection<ShapeTemplateLibrary> libraries)
        {
            var source = new ShapeTemplateLibrary(license) { RenderDispatcher = dispatcher };
            await source.LoadFromUriAsync(new Uri(fileName));

            library.IsImporting = true;
            foreach (ShapeLibraryItem item in source.Items.ToList())
            {
                source.Items.Remove(item);
                library.Items.Add(item);
            }

            if (!libraries.Contains(library))
            {
                libraries.Add(library);
            }
        }
    }
}
