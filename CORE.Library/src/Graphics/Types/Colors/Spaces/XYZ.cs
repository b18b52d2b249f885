/*
 * Declares an internal serializable XYZ type with only an empty constructor.
 */
using System;

namespace CORE.Library.Graphics.Types.Colors.Spaces {
  [Serializable()]
  class XYZ {
      public XYZ() {

      }
  }
}
