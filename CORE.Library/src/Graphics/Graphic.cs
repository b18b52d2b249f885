/*
 * Bundles a fill, stroke, margin and padding into one drawable description, and offers a deep copy
 * through binary serialization. The copy constructor only shares references, whereas Clone
 * rebuilds the whole object graph, which needs every type it reaches to be marked [Serializable].
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CORE.Library.Graphics {
    [Serializable]
    public class Graphic: GraphicBase {

        private Fill fill { get; set; } = new FillSolid();
        private Stroke stroke { get; set; } = new Stroke();
        private Offset margin { get; set; } = new Offset();
        private Offset padding { get; set; } = new Offset();

        public Graphic() : base() { }
        /// <summary>
        /// All four members are shared with the source; Clone gives independent copies.
        /// </summary>
        public Graphic(Graphic graphic) : base(graphic) { fill = graphic.fill; stroke = graphic.stroke; margin = graphic.margin; padding = graphic.padding; }
        
        public Fill Fill { get { return fill; } set { fill = value; } }
        public Stroke Stroke { get { return stroke; } set { stroke = value; } }
        public Offset Margin { get { return margin; } set { margin = value; } }
        public Offset Padding { get { return padding; } set { padding = value; } }
        
        public static T Clone<T>(T obj) {
            using (var memoryStream = new MemoryStream()) {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, obj);
                // Rewinding is required because Serialize leaves the stream at its end, where
                // Deserialize would find nothing to read.
                memoryStream.Position = 0;
                return (T)binaryFormatter.Deserialize(memoryStream);
            }
        }

        /// <summary>
        /// Returns ID, which is empty unless set.
        /// </summary>
        public override string ToString() { return ID; }
    }
}
