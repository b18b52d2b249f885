/*
 * Supplies the ID and Name carried by graphics, fills and strokes. Both start as empty strings,
 * and the copy constructor takes both from its source.
 */
using System;

namespace CORE.Library.Graphics {
    [Serializable]
    public abstract class GraphicBase {

        private string id { get; set; } = string.Empty;
        private string name { get; set; } = string.Empty;

        public GraphicBase() { }
        public GraphicBase(GraphicBase graphicBase) {
            this.id = graphicBase.id;
            this.name = graphicBase.name;
        }
        public GraphicBase(string id, string name) {
            this.id = id;
            this.name = name;
        }

        public string ID { get { return this.id; } set { this.id = value; } }
        public string Name { get { return this.name; } set { this.name = value; } }
    }
}
