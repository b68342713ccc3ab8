using System.Collections.Generic;

namespace DockLib
{
    /// <summary>
    /// The files of a manifest component.
    /// </summary>
    public class FileSpecList : List<FileSpec>
    {
        /// <summary>
        /// Adds the file described by one manifest line.
        /// </summary>
        public void Add(string xmlSpec)
        {
            Add(new FileSpec(xmlSpec));
        }
    }
}
