/*
 * Generates planar cross-section outlines as closed loops in the XY plane, centered on the origin.
 * Each concrete section stores its dimensions, and its BuildProfile turns them into vertex lists
 * or circles. BuildProfile wraps them in polylines and loops and appends them to SectionProfiles;
 * most builders first rotate the curves through the base's RotateProfile. The abstract base holds
 * the overall size, the profile list, justification and rotation. It also moves or turns profiles
 * after they are built. Constructors that take dimensions build at once; parameterless ones leave
 * SectionProfiles empty until BuildProfile is called.
 */
using System.Collections.Generic;

using CORE.Library.Geometries;

namespace CORE.Library.Templates.Sections
{
	/// <summary>
	/// Two channels set back to back with their webs facing each other across a gap, giving two
	/// separate outer loops and no hole.
	/// </summary>
	[System.Serializable()]
	public class SectionDoubleChannel : Templates.Sections.Section
	{
		/// <summary>
		/// Thickness of each web along X, measured outward from the gap edge.
		/// </summary>
		public double WebWidth {get; set;}
		public double FlangeDepth {get; set;}
		/// <summary>
		/// Full clear distance between the webs; each inner face sits at plus or minus Gap/2.
		/// </summary>
		public double Gap {get; set;}

		/// <summary>
		/// Leaves SectionProfiles empty; set the dimensions and call BuildProfile to get geometry.
		/// </summary>
		public SectionDoubleChannel()
		{

		}

		/// <summary>
		/// Depth comes before width here, and OverallWidth is the total across both channels
		/// including the gap.
		/// </summary>
		public SectionDoubleChannel(double overallDepth, double overallWidth, double flangeDepth, double webWidth, double gap)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;
			this.FlangeDepth = flangeDepth;
			this.WebWidth = webWidth;
			this.Gap = gap;

			this.BuildProfile();

		}

		/// <summary>
		/// RotationAngle is in radians and must be set before BuildProfile, since the curves are
		/// rotated as they are built.
		/// </summary>
		public SectionDoubleChannel(double overallDepth, double overallWidth, double flangeDepth, double webWidth, double gap, double rotationAngle)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;
			this.FlangeDepth = flangeDepth;
			this.WebWidth = webWidth;
			this.Gap = gap;
			this.RotationAngle = rotationAngle;

			this.BuildProfile();

		}

		/// <summary>
		/// Appends to SectionProfiles without clearing it, so a second call on the same object adds
		/// both channels again.
		/// </summary>
		public void BuildProfile()
		{
			List<Vertex> vertices = new List<Vertex>();
			List<Vertex> vertices2 = new List<Vertex>();

			// Right channel: with depth 10, width 8, flange 1, web 0.5 and gap 1, the points are
			// (0.5,5), (0.5,-5), (4,-5), (4,-4), (1,-4), (1,4), (4,4), (4,5). That traces the
			// outline counterclockwise.
			vertices.Add( new Vertex( (this.Gap/2.0), (this.OverallDepth/2) ,0));
			vertices.Add( new Vertex( (this.Gap/2.0), -(this.OverallDepth/2) ,0));
			vertices.Add( new Vertex( (this.OverallWidth/2.0), -(this.OverallDepth/2) ,0));
			vertices.Add( new Vertex( (this.OverallWidth/2.0), -(this.OverallDepth/2 - this.FlangeDepth) ,0));
			vertices.Add( new Vertex( (this.Gap/2 + this.WebWidth), -(this.OverallDepth/2 - this.FlangeDepth) ,0));
			vertices.Add( new Vertex( (this.Gap/2 + this.WebWidth), (this.OverallDepth/2 - this.FlangeDepth) ,0));
			vertices.Add( new Vertex( (this.OverallWidth/2.0), (this.OverallDepth/2 - this.FlangeDepth) ,0));
			vertices.Add( new Vertex( (this.OverallWidth/2.0), (this.OverallDepth/2) ,0));
			vertices.Add(vertices[0].Clone() as Vertex); // Close the polyline

			// Left channel mirrors the right in X, listed in mirrored order so this loop also runs
			// counterclockwise.
			vertices2.Add(new Vertex(-(this.Gap/2.0), (this.OverallDepth/2) ,0));
			vertices2.Add(new Vertex(-this.OverallWidth/2.0, (this.OverallDepth/2) ,0));
			vertices2.Add(new Vertex(-this.OverallWidth/2.0, (this.OverallDepth/2 - this.FlangeDepth) ,0));
			vertices2.Add(new Vertex(-(this.Gap/2 + this.WebWidth), (this.OverallDepth/2 - this.FlangeDepth) ,0));
			vertices2.Add(new Vertex(-(this.Gap/2 + this.WebWidth), -(this.OverallDepth/2 - this.FlangeDepth) ,0));
			vertices2.Add(new Vertex(-this.OverallWidth/2.0, -(this.OverallDepth/2 - this.FlangeDepth) ,0));
			vertices2.Add(new Vertex(-this.OverallWidth/2.0, -(this.OverallDepth/2) ,0));
			vertices2.Add(new Vertex(-(this.Gap/2.0), -(this.OverallDepth/2) ,0));
			vertices2.Add(vertices2[0].Clone() as Vertex); // Close the polyline


			Polyline profilePolyline = this.RotateProfile(new Polyline(vertices)) as Polyline;
			Polyline profilePolyline2 = this.RotateProfile(new Polyline(vertices2)) as Polyline;

			// Each channel becomes its own Profile holding one loop, so SectionProfiles gains two
			// entries, the right channel first.
			this.AddProfile(new Loop(profilePolyline));
			this.AddProfile(new Loop(profilePolyline2));
		}

	}

	/// <summary>
	/// I-shape whose top flange spans OverallWidth while the bottom flange spans BottomFlangeWidth,
	/// both centered on the web.
	/// </summary>
	[System.Serializable()]
	public class SectionI : Templates.Sections.Section
	{
		public double TopFlangeDepth {get; set;}
		public double WebWidth {get; set;}
		public double BottomFlangeDepth {get; set;}
		public double BottomFlangeWidth {get; set;}
		public SectionI()
		{

		}

		/// <summary>
		/// Copies overallWidth into BottomFlangeWidth, so both flanges come out equally wide.
		/// </summary>
		public SectionI(double overallDepth, double overallWidth, double topFlangeDepth, double webWidth, double bottomFlangeDepth)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;
			this.TopFlangeDepth = topFlangeDepth;
			this.WebWidth = webWidth;
			this.BottomFlangeDepth = bottomFlangeDepth;
			this.BottomFlangeWidth = overallWidth;

			this.BuildProfile();
		}

		/// <summary>
		/// Argument order differs from the five-argument form: bottomFlangeWidth comes before
		/// bottomFlangeDepth here.
		/// </summary>
		public SectionI(double overallDepth, double overallWidth, double topFlangeDepth, double webWidth, double bottomFlangeWidth, double bottomFlangeDepth)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;
			this.TopFlangeDepth = topFlangeDepth;
			this.WebWidth = webWidth;
			this.BottomFlangeDepth = bottomFlangeDepth;
			this.BottomFlangeWidth = bottomFlangeWidth;

			this.BuildProfile();
		}

		public SectionI(double overallDepth, double overallWidth, double topFlangeDepth, double webWidth, double bottomFlangeWidth, double bottomFlangeDepth, double rotationAngle)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;
			this.TopFlangeDepth = topFlangeDepth;
			this.WebWidth = webWidth;
			this.BottomFlangeDepth = bottomFlangeDepth;
			this.BottomFlangeWidth = bottomFlangeWidth;
			this.RotationAngle = rotationAngle;

			this.BuildProfile();
		}

		/// <summary>
		/// Traces the outline counterclockwise from the top-left corner. With depth 12, width 6,
		/// top flange 1, web 0.5, bottom width 4 and bottom flange 1.5, the left side runs (-3,6),
		/// (-3,5), (-0.25,5), (-0.25,-4.5), (-2,-4.5), (-2,-6).
		/// </summary>
		public void BuildProfile()
		{
			List<Vertex> vertices = new List<Vertex>();

			vertices.Add(new Vertex(-this.OverallWidth/2.0, (this.OverallDepth/2), 0));
			vertices.Add(new Vertex(-this.OverallWidth/2.0, (this.OverallDepth/2 - this.TopFlangeDepth), 0));
			vertices.Add(new Vertex(-this.WebWidth/2.0, (this.OverallDepth/2 - this.TopFlangeDepth), 0));
			vertices.Add(new Vertex(-this.WebWidth/2.0, -(this.OverallDepth/2 - this.BottomFlangeDepth), 0));
			vertices.Add(new Vertex(-this.BottomFlangeWidth/2.0, -(this.OverallDepth/2 - this.BottomFlangeDepth), 0));
			vertices.Add(new Vertex(-this.BottomFlangeWidth/2.0,-(this.OverallDepth/2), 0));
			vertices.Add(new Vertex(this.BottomFlangeWidth/2.0, -(this.OverallDepth/2), 0));
			vertices.Add(new Vertex(this.BottomFlangeWidth/2.0, -(this.OverallDepth/2 - this.BottomFlangeDepth), 0));
			vertices.Add(new Vertex(this.WebWidth/2.0, -(this.OverallDepth/2 - this.BottomFlangeDepth), 0));
			vertices.Add(new Vertex(this.WebWidth/2.0, (this.OverallDepth/2 - this.TopFlangeDepth), 0));
			vertices.Add(new Vertex(this.OverallWidth/2.0, (this.OverallDepth/2 - this.TopFlangeDepth), 0));
			vertices.Add(new Vertex(this.OverallWidth/2.0, (this.OverallDepth/2), 0));
			vertices.Add(vertices[0].Clone() as Vertex); // Close the polyline

			Polyline profilePolyline = this.RotateProfile(new Polyline(vertices)) as Polyline;
			this.AddProfile(new Loop(profilePolyline));

		}
	}

	/// <summary>
	/// Shared state for every section: overall size, built profiles, justification and rotation.
	/// The base never creates geometry itself; subclasses fill SectionProfiles.
	/// </summary>
	[System.Serializable()]
	public abstract class Section
	{
		/// <summary>
		/// Set by constructors, and overwritten by GetBounds from the first profile's bounding box.
		/// </summary>
		public double OverallWidth {get; set;}
		public double OverallDepth {get; set;}

		/// <summary>
		/// JustifyProfile only has cases for the eight edge and corner positions. MiddleCenter,
		/// Centroid and ShearCenter fall through to an unchanged new Vector().
		/// </summary>
		public enum Justification
		{
			BottomLeft = 1,
			BottomCenter = 2,
			BottomRight = 3,
			MiddleLeft = 4,
			MiddleCenter = 5,
			MiddleRight = 6, 
			TopLeft = 7, 
			TopCenter = 8, 
			TopRight = 9,
			Centroid = 10,
			ShearCenter = 11
		}

		/// <summary>
		/// One Profile per separate region; pipe and tube add their inner loop to the same Profile
		/// rather than as a new entry.
		/// </summary>
		public List<Profile> SectionProfiles = new List<Profile>();
		public Justification SectionJustification = Justification.MiddleCenter;

		/// <summary>
		/// In radians, as passed to AngularUnit with "Radian"; RotateProfile reads it during
		/// BuildProfile.
		/// </summary>
		public double RotationAngle = 0;

		/// <summary>
		/// Pipe and tube call this before rebuilding; the other sections append without it.
		/// </summary>
		public virtual void Clear()
		{
			this.SectionProfiles.Clear();
		}

		/// <summary>
		/// Adds a Profile with no loops, to be filled through SectionProfiles afterwards.
		/// </summary>
		public virtual void AddProfile()
		{
			Profile profile = new Profile();
			this.SectionProfiles.Add(profile);

		}

		public virtual void AddProfile(Loop SourceLoop)
		{
			Profile profile = new Profile();
			profile.Add(SourceLoop);
			this.SectionProfiles.Add(profile);
		}

		/// <summary>
		/// Returns the same instance it was given after calling Rotate on it, so callers cast the
		/// result back to Polyline.
		/// </summary>
		public ACurve RotateProfile(ACurve curve)
		{
			curve.Rotate(Vector.ZBasis, new Units.AngularUnit("Radian", this.RotationAngle));
			return curve;
		}

		/// <summary>
		/// The offset depends only on the new justification, not the previous one. It assumes the
		/// profiles are still centered, and calling it twice moves them twice. For example, width
		/// 8, depth 10 and BottomLeft move everything by (4,5,0), putting the bottom-left corner at
		/// the origin.
		/// </summary>
		public void UpdateJustification(Justification sectionJustification)
		{
			this.SectionJustification = sectionJustification;
			Vector move = this.JustifyProfile(); // Justify the profile

			for(int i = 0; i<this.SectionProfiles.Count; i++)
				this.SectionProfiles[i].Move(move); // Moves the profile to the desired justification position
		}
		
		/// <summary>
		/// Turns the profiles by the full new angle on top of any rotation already applied, not by
		/// the change from the old one.
		/// </summary>
		public void UpdateRotation(double rotationAngle)
		{
			this.RotationAngle = rotationAngle; // Update the section generator's rotation angle
			for(int i = 0; i<this.SectionProfiles.Count; i++)
				this.SectionProfiles[i].Rotate(Vector.ZBasis, new Units.AngularUnit("Radian", this.RotationAngle)); // Rotates the profile by the desired angle
		}

		/// <summary>
		/// Gives the translation that puts the chosen point of an origin-centered OverallWidth by
		/// OverallDepth box at the origin. RotationAngle is ignored, so the box is the unrotated
		/// one.
		/// </summary>
		public Vector JustifyProfile()
		{
			Vector move = new Vector(); // Create a move vector
			switch(this.SectionJustification)
			{
				case Section.Justification.BottomCenter:
					move = new Vector(0, (this.OverallDepth/2), 0);
					break;
				case Section.Justification.TopCenter:
					move = new Vector(0, -this.OverallDepth/2, 0);
					break;
				case Section.Justification.MiddleLeft:
					move = new Vector((this.OverallWidth/2), 0, 0); 
					break;
				case Section.Justification.BottomLeft:
					move = new Vector((this.OverallWidth/2), (this.OverallDepth/2), 0); 
					break;
				case Section.Justification.TopLeft:
					move = new Vector((this.OverallWidth/2), -(this.OverallDepth/2), 0); 
					break;
				case Section.Justification.MiddleRight:
					move = new Vector(-(this.OverallWidth/2), 0 , 0); 
					break;
				case Section.Justification.BottomRight:
					move = new Vector(-(this.OverallWidth/2), (this.OverallDepth/2),0); 
					break;
				case Section.Justification.TopRight:
					move = new Vector(-(this.OverallWidth/2), -(this.OverallDepth/2), 0); 
					break;
			}	
			return move;
		}

		/// <summary>
		/// Measures only SectionProfiles[0], so the list indexer throws if nothing has been built.
		/// For a double channel it sees only the right channel.
		/// </summary>
		public void GetBounds()
		{
			BoundingBox bounds = this.SectionProfiles[0].GetBoundingBox();
			this.OverallDepth = bounds.Max.Y - bounds.Min.Y;
			this.OverallWidth = bounds.Max.X - bounds.Min.X;
		}
	}

	/// <summary>
	/// Hollow round section: one Profile holding an outer loop and an inner loop, built from
	/// circles or from polylines.
	/// </summary>
	[System.Serializable()]
	public class SectionPipe : Templates.Sections.Section
	{
		public double OverallRadius {get; set; }
		public double WallThickness {get; set; }
		public SectionPipe()
		{

		}

		/// <summary>
		/// The diameter fills both overall extents; the radius is stored for the builders.
		/// </summary>
		public SectionPipe(double overallDiameter, double wallThickness)
		{
			this.OverallWidth = overallDiameter;
			this.OverallDepth = overallDiameter;
			this.OverallRadius = overallDiameter/2.0;
			this.WallThickness = wallThickness;

			this.BuildProfile();
		}

		/// <summary>
		/// Builds polylines instead of circles; neither pipe builder applies RotationAngle.
		/// </summary>
		public SectionPipe(double overallDiameter, double wallThickness, int Divisions)
		{
			this.OverallWidth = overallDiameter;
			this.OverallDepth = overallDiameter;
			this.OverallRadius = overallDiameter/2.0;
			this.WallThickness = wallThickness;
			this.BuildPolyline(Divisions);

		}

		/// <summary>
		/// All three vertices of each circle lie at its radius from the origin: bottom, top and
		/// right. The inner circle uses OverallRadius minus WallThickness.
		/// </summary>
		public void BuildProfile()
		{
			Circle C1 = new Circle(new Vertex(0, -this.OverallRadius, 0), new Vertex(0, this.OverallRadius, 0), new Vertex(this.OverallRadius, 0, 0));
			Circle C2 = new Circle(new Vertex(0, -(this.OverallRadius - this.WallThickness), 0), new Vertex(0, (this.OverallRadius - this.WallThickness), 0), new Vertex((this.OverallRadius - this.WallThickness), 0, 0));

			List<ACurve> curve1 = new List<ACurve>();
			curve1.Add(C1);
			
			List<ACurve> curve2 = new List<ACurve>();
			curve2.Add(C2);

			// Clear makes index 0 the outer profile about to be added, which the next-but-one line
			// relies on.
			this.Clear();
			this.AddProfile(new Loop(curve1));
			// The inner loop goes straight into the same Profile with the extra true argument,
			// which AddProfile has no overload for.
			this.SectionProfiles[0].Add(new Loop(curve2, true));

		}

		public void BuildPolyline(int Divisions)
		{
			List<Vertex> Profile = this.BuildCircle(Divisions, this.OverallRadius);
			List<Vertex> ProfileHole = this.BuildCircle(Divisions, (this.OverallRadius - this.WallThickness));

			Polyline profilePolyline = new Polyline(Profile);
			Polyline profilePolylineHole = new Polyline(ProfileHole);

			this.Clear();
			this.AddProfile(new Loop(profilePolyline));
			this.SectionProfiles[0].Add(new Loop(profilePolylineHole, true));
		}

		/// <summary>
		/// Uses (Divisions+1)*4 segments, so the count is a multiple of four and the top, bottom
		/// and side points are always vertices. With Divisions 2 that is 12 segments of 30 degrees
		/// and 13 points. The last point matches the first up to rounding, closing the ring.
		/// </summary>
		private List<Vertex> BuildCircle(int Divisions, double Radius)
		{
			List<Geometries.Vertex> Profile = new List<Geometries.Vertex>();
			int TotalDivisions = (Divisions+1)*4;
			double lengthSegmentAngle = (1.0/TotalDivisions)*System.Math.PI*2;
			for(int i = 0; i< TotalDivisions+1; i++)
			{
				Profile.Add(new Geometries.Vertex(Radius*System.Math.Sin(i*lengthSegmentAngle), Radius*System.Math.Cos(i*lengthSegmentAngle), 0));
			}
			// Points run clockwise from the top, since x is the sine and y the cosine; reversing
			// makes the ring counterclockwise like the other outlines.
			Profile.Reverse();
			return Profile;
		}
	}

	[System.Serializable()]
	public class SectionRectangle : Templates.Sections.Section
	{
		public SectionRectangle()
		{

		}

		public SectionRectangle(double overallDepth, double overallWidth)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;

			this.BuildProfile();
		}

		public SectionRectangle(double overallDepth, double overallWidth, double rotationAngle)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;
			this.RotationAngle = rotationAngle;

			this.BuildProfile();
		}

		/// <summary>
		/// Lists the four corners counterclockwise from top-left and closes on a copy of the first;
		/// appends without clearing.
		/// </summary>
		public void BuildProfile()
		{
			List<Vertex> vertices = new List<Vertex>();
		
			vertices.Add(new Vertex(-this.OverallWidth/2.0, (this.OverallDepth/2), 0));
			vertices.Add(new Vertex(-this.OverallWidth/2.0, -(this.OverallDepth/2), 0));
			vertices.Add(new Vertex(this.OverallWidth/2.0, -(this.OverallDepth/2), 0));
			vertices.Add(new Vertex(this.OverallWidth/2.0, (this.OverallDepth/2), 0));
			vertices.Add(vertices[0].Clone() as Vertex);

			Polyline profilePolyline = this.RotateProfile(new Polyline(vertices)) as Polyline;

			this.AddProfile(new Loop(profilePolyline));
		}
		
	}

	/// <summary>
	/// Flange at the top spanning OverallWidth, with the web running from under it to the bottom
	/// edge.
	/// </summary>
	[System.Serializable()]
	public class SectionT : Templates.Sections.Section
	{
		public double WebWidth {get; set;}
		public double FlangeDepth {get; set;}

		public SectionT()
		{

		}

		public SectionT(double overallDepth, double overallWidth, double flangeDepth, double webWidth)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;
			this.FlangeDepth = flangeDepth;
			this.WebWidth = webWidth;

			this.BuildProfile(); 
		}

		public SectionT(double overallDepth, double overallWidth, double flangeDepth, double webWidth, double rotationAngle)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;
			this.FlangeDepth = flangeDepth;
			this.WebWidth = webWidth;
			this.RotationAngle = rotationAngle;

			this.BuildProfile();
		}

		/// <summary>
		/// With depth 10, width 6, flange 1 and web 0.5, the left half runs (-3,5), (-3,4),
		/// (-0.25,4), (-0.25,-5) before crossing to the right side.
		/// </summary>
		public void BuildProfile()
		{
			List<Vertex> vertices = new List<Vertex>();

			vertices.Add(new Vertex(-this.OverallWidth/2.0, (this.OverallDepth/2), 0));
			vertices.Add(new Vertex(-this.OverallWidth/2.0, (this.OverallDepth/2 - this.FlangeDepth), 0));
			vertices.Add(new Vertex(-this.WebWidth/2.0, (this.OverallDepth/2 - this.FlangeDepth), 0));
			vertices.Add(new Vertex(-this.WebWidth/2.0, -(this.OverallDepth/2), 0));
			vertices.Add(new Vertex(this.WebWidth/2.0, -(this.OverallDepth/2), 0));
			vertices.Add(new Vertex(this.WebWidth/2.0, (this.OverallDepth/2 - this.FlangeDepth), 0));
			vertices.Add(new Vertex(this.OverallWidth/2.0, (this.OverallDepth/2 - this.FlangeDepth), 0));
			vertices.Add(new Vertex(this.OverallWidth/2.0, (this.OverallDepth/2), 0));
			vertices.Add(vertices[0].Clone() as Vertex); // Close the polyline

			Polyline profilePolyline = this.RotateProfile(new Polyline(vertices)) as Polyline;
		
			this.AddProfile(new Loop(profilePolyline));
		}

	}

	/// <summary>
	/// Rectangular hollow section: WebThickness trims each side in X and FlangeThickness trims top
	/// and bottom in Y.
	/// </summary>
	[System.Serializable()]
	public class SectionTube : Templates.Sections.Section
	{
		public double WebThickness { get; set;}
		public double FlangeThickness {get; set;}

		public SectionTube()
		{

		}

		public SectionTube(double overallDepth, double overallWidth, double flangeThickness, double webThickness)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;
			this.WebThickness = webThickness;
			this.FlangeThickness = flangeThickness;

			this.BuildProfile(); 
		}

		public SectionTube(double overallDepth, double overallWidth, double flangeThickness, double webThickness, double rotationAngle)
		{
			this.OverallWidth = overallWidth;
			this.OverallDepth = overallDepth;
			this.WebThickness = webThickness;
			this.FlangeThickness = flangeThickness;
			this.RotationAngle = rotationAngle;

			this.BuildProfile();
		}

		public void BuildProfile()
		{
			List<Vertex> vertices = new List<Vertex>();
			List<Vertex> vertices2 = new List<Vertex>();

			vertices.Add(new Vertex(-this.OverallWidth/2.0, (this.OverallDepth/2), 0));
			vertices.Add(new Vertex(-this.OverallWidth/2.0, -(this.OverallDepth/2), 0));
			vertices.Add(new Vertex(this.OverallWidth/2.0, -(this.OverallDepth/2), 0));
			vertices.Add(new Vertex(this.OverallWidth/2.0, (this.OverallDepth/2), 0));
			vertices.Add(vertices[0].Clone() as Vertex);

			// With width 8, depth 10, web 0.5 and flange 1, the inner corners sit at x ±3.5, y ±4,
			// again counterclockwise from top-left.
			vertices2.Add(new Vertex(-(this.OverallWidth/2.0-this.WebThickness), this.OverallDepth/2.0-this.FlangeThickness, 0));
			vertices2.Add(new Vertex(-(this.OverallWidth/2.0-this.WebThickness), -(this.OverallDepth/2.0-this.FlangeThickness), 0));
			vertices2.Add(new Vertex(this.OverallWidth/2.0-this.WebThickness, -(this.OverallDepth/2.0-this.FlangeThickness), 0));
			vertices2.Add(new Vertex(this.OverallWidth/2.0-this.WebThickness, this.OverallDepth/2.0-this.FlangeThickness, 0));
			vertices2.Add(vertices2[0].Clone() as Vertex);

			Polyline profilePolyline = this.RotateProfile(new Polyline(vertices)) as Polyline;
			Polyline profilePolyline2 = this.RotateProfile(new Polyline(vertices2)) as Polyline;

			// Clearing first makes SectionProfiles[0] the outer loop just added, so the inner loop
			// joins that Profile instead of a stale one.
			this.Clear();
			this.AddProfile(new Loop(profilePolyline));
			this.SectionProfiles[0].Add(new Geometries.Loop(profilePolyline2, true));
		}
	}
}
