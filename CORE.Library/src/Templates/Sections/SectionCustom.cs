/*
 * Adds no members to Section, and its constructor builds no profile.
 */
using System;

using CORE.Library.Geometries;

namespace CORE.Library.Templates.Sections {
    [Serializable()]
    public class SectionCustom : Section {
        public SectionCustom() {
            
        }
    }
}
