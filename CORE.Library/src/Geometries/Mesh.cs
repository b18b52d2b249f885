/*
 * Stores a triangle mesh as parallel lists: vertices, normals, faces as vertex indices, per-vertex
 * and per-face colors, and UVs. The getters return the live lists, so callers may change them
 * directly. The Add methods only append. Colors line up with vertices or faces by index only when
 * every add of that kind supplies a color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CORE.Library.Geometries
{
	[Serializable()]
	public class Mesh
	{
		List<Vertex> vertices = new List<Vertex>();
		List<Vector> normals = new List<Vector>();
		List<MeshFace> faces = new List<MeshFace>();
		List<Color> vertexColors = new List<Color>();
		List<Color> faceColors = new List<Color>();
		List<UV> uvs = new List<UV>();

		public virtual List<Vertex> Vertices
		{
			get
			{
				return vertices;
			}
		}

		public virtual List<Vector> Normals
		{
			get
			{
				return normals;
			}
		}

		public virtual List<MeshFace> Faces
		{
			get
			{
				return faces;
			}
		}

		public virtual List<Color> VertexColors
		{
			get
			{
				return vertexColors;
			}
		}

		public virtual List<Color> FaceColors
		{
			get
			{
				return faceColors;
			}
		}

		public virtual List<UV> UVs
		{
			get
			{
				return uvs;
			}
		}

		public virtual void AddVertex(Vertex v)
		{
			this.vertices.Add(v);
		}

		public virtual void AddNormal(Vector n)
		{
			this.normals.Add(n);
		}

		public virtual void AddVertex(Vertex v, Color c)
		{
			this.vertices.Add(v);
			this.vertexColors.Add(c);
		}

		public virtual void AddFace(MeshFace f)
		{
			this.faces.Add(f);
		}

		public virtual void AddFace(MeshFace f, Color c)
		{
			this.faces.Add(f);
			this.faceColors.Add(c);
		}

		public virtual void AddUV(UV u)
		{
			this.uvs.Add(u);
		}
	}
}
