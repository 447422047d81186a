/*
 * Holds fixed mesh data for two cube shapes, one with sharp edges and one with rounded edges and
 * corners. Each shape is a set of three static tables that work together: Managed DirectX Vector3
 * vertex positions, normals written as OBJ-style "vn x y z" text lines, and faces whose entries
 * point into the other two. Face entries are 1-based, as in OBJ files, so an entry k refers to
 * array element k - 1 or to the k-th "vn" line. Nothing is computed and every value is a literal,
 * so an edit to one table has to be matched in the other two.
 */
namespace pixeledCore
{
	/// <summary>
	/// All members are static fields set from literals, and the class is internal, so the tables
	/// are read as objData.name from inside this assembly only. Vertices are numeric vectors, while
	/// normals are already formatted text: lines separated by CR LF and ending with a '#' comment
	/// line that states the count.
	/// </summary>
	internal class objData
	{
		/// <summary>
		/// Does nothing. There is no instance state, so an objData instance gives access to nothing
		/// that the class name does not already reach.
		/// </summary>
		public objData()
		{
		}
		
		//--------bevel---NONE-----------------------
		internal static Microsoft.DirectX.Vector3[] bevelNoneVerts =    {
                                                                            new Microsoft.DirectX.Vector3(9.9f,	-9.9f,	9.9f), 
				                                                            new Microsoft.DirectX.Vector3(-9.9f,	-9.9f,	9.9f),
				                                                            new Microsoft.DirectX.Vector3(-9.9f,	-9.9f,	-9.9f),
				                                                            new Microsoft.DirectX.Vector3(9.9f,	-9.9f,	-9.9f),
				                                                            new Microsoft.DirectX.Vector3(-9.9f,	9.9f,	-9.9f),
				                                                            new Microsoft.DirectX.Vector3(-9.9f,	9.9f,	9.9f),
				                                                            new Microsoft.DirectX.Vector3(9.9f,	9.9f,	9.9f),
				                                                            new Microsoft.DirectX.Vector3(9.9f,	9.9f,	-9.9f)
                                                                        };
		
		
		/// <summary>
		/// Normals for the sharp cube. Its eight vertices in bevelNoneVerts above sit at ±9.9 on
		/// every axis, giving edges 19.8 long, while the rounded cube below spans ±10. The six
		/// normals are, in order, -Y, +Y, +Z, +X, -Z and -X. Normal k is used only by face k of
		/// bevelNoneFaces, so each side is flat-shaded with one normal on all four corners.
		/// Example: normal 4, (1,0,0), goes with vertices 7, 1, 4 and 8, and each of these has x =
		/// 9.9.
		/// </summary>
		internal static string bevelNoneNormals = "vn 0.0000 -1.0000 -0.0000\r\nvn 0.0000 1.0000 -0.0000\r\nvn 0.0000 0.0000 1.0000\r\nvn 1.0000 0.0000 -0.0000\r\nvn 0.0000 0.0000 -1.0000\r\nvn -1.0000 0.0000 -0.0000\r\n# 6 vertex normals";
		
		
		/// <summary>
		/// Six quads, one per side of the cube. Each row holds (vertex, normal) pairs, so a row of
		/// 8 ints has 4 corners, and pair (k, n) means bevelNoneVerts[k - 1] with the n-th normal
		/// line. Example: the first row, 1,1 2,1 3,1 4,1, joins the four vertices with y = -9.9 and
		/// gives all of them normal 1, (0,-1,0), which makes it the bottom face. Adding, removing
		/// or reordering vertices or normals means renumbering every row that points at them.
		/// </summary>
		internal static int[][] bevelNoneFaces = new int[][]    {
                                                                    new int[] { 1, 1, 2, 1, 3, 1, 4, 1 },
				                                                    new int[] { 5, 2, 6, 2, 7, 2, 8, 2 },
				                                                    new int[] { 6, 3, 2, 3, 1, 3, 7, 3 },
				                                                    new int[] { 7, 4, 1, 4, 4, 4, 8, 4 },
				                                                    new int[] { 8, 5, 4, 5, 3, 5, 5, 5 },
				                                                    new int[] { 5, 6, 3, 6, 2, 6, 6, 6 }
                                                                };
		
		
		//---------bevel---SMALL
		internal static Microsoft.DirectX.Vector3[] bevelSmallVerts = {
			new Microsoft.DirectX.Vector3(-9, 10, -9),
			new Microsoft.DirectX.Vector3(-9, 10, 9),
			new Microsoft.DirectX.Vector3(9, 10, 9),
			new Microsoft.DirectX.Vector3(9, 10, -9),
			new Microsoft.DirectX.Vector3(-9.0000f,	9.8660f,	-9.5000f),
			new Microsoft.DirectX.Vector3(-9.2500f,	9.8660f,	-9.4330f),
			new Microsoft.DirectX.Vector3(-9.4330f,	9.8660f,	-9.2500f),
			new Microsoft.DirectX.Vector3(-9.5000f,	9.8660f,	-9.0000f),
			new Microsoft.DirectX.Vector3(-9.5000f,	9.8660f,	9.0000f),
			new Microsoft.DirectX.Vector3(-9.4330f,	9.8660f,	9.2500f),
			new Microsoft.DirectX.Vector3(-9.2500f,	9.8660f,	9.4330f),
			new Microsoft.DirectX.Vector3(-9.0000f,	9.8660f,	9.5000f),
			new Microsoft.DirectX.Vector3(9.0000f,	9.8660f,	9.5000f),
			new Microsoft.DirectX.Vector3(9.2500f,	9.8660f,	9.4330f),
			new Microsoft.DirectX.Vector3(9.4330f,	9.8660f,	9.2500f),
			new Microsoft.DirectX.Vector3(9.5000f,	9.8660f,	9.0000f),
			new Microsoft.DirectX.Vector3(9.5000f,	9.8660f,	-9.0000f),
			new Microsoft.DirectX.Vector3(9.4330f,	9.8660f,	-9.2500f),
			new Microsoft.DirectX.Vector3(9.2500f,	9.8660f,	-9.4330f),
			new Microsoft.DirectX.Vector3(9.0000f,	9.8660f,	-9.5000f),
			new Microsoft.DirectX.Vector3(-9.0000f,	9.5000f,	-9.8660f),
			new Microsoft.DirectX.Vector3(-9.4330f,	9.5000f,	-9.7500f),
			new Microsoft.DirectX.Vector3(-9.7500f,	9.5000f,	-9.4330f),
			new Microsoft.DirectX.Vector3(-9.8660f,	9.5000f,	-9.0000f),
			new Microsoft.DirectX.Vector3(-9.8660f,	9.5000f,	9.0000f),
			new Microsoft.DirectX.Vector3(-9.7500f,	9.5000f,	9.4330f),
			new Microsoft.DirectX.Vector3(-9.4330f,	9.5000f,	9.7500f),
			new Microsoft.DirectX.Vector3(-9.0000f,	9.5000f,	9.8660f),
			new Microsoft.DirectX.Vector3(9.0000f,	9.5000f,	9.8660f),
			new Microsoft.DirectX.Vector3(9.4330f,	9.5000f,	9.7500f),
			new Microsoft.DirectX.Vector3(9.7500f,	9.5000f,	9.4330f),
			new Microsoft.DirectX.Vector3(9.8660f,	9.5000f,	9.0000f),
			new Microsoft.DirectX.Vector3(9.8660f,	9.5000f,	-9.0000f),
			new Microsoft.DirectX.Vector3(9.7500f,	9.5000f,	-9.4330f),
			new Microsoft.DirectX.Vector3(9.4330f,	9.5000f,	-9.7500f),
			new Microsoft.DirectX.Vector3(9.0000f,	9.5000f,	-9.8660f),
			new Microsoft.DirectX.Vector3(-9.0000f,	9.0000f,	-10.0000f),
			new Microsoft.DirectX.Vector3(-9.5000f,	9.0000f,	-9.8660f),
			new Microsoft.DirectX.Vector3(-9.8660f,	9.0000f,	-9.5000f),
			new Microsoft.DirectX.Vector3(-10.0000f,	9.0000f,	-9.0000f),
			new Microsoft.DirectX.Vector3(-10.0000f,	9.0000f,	9.0000f),
			new Microsoft.DirectX.Vector3(-9.8660f,	9.0000f,	9.5000f),
			new Microsoft.DirectX.Vector3(-9.5000f,	9.0000f,	9.8660f),
			new Microsoft.DirectX.Vector3(-9.0000f,	9.0000f,	10.0000f),
			new Microsoft.DirectX.Vector3(9.0000f,	9.0000f,	10.0000f),
			new Microsoft.DirectX.Vector3(9.5000f,	9.0000f,	9.8660f),
			new Microsoft.DirectX.Vector3(9.8660f,	9.0000f,	9.5000f),
			new Microsoft.DirectX.Vector3(10.0000f,	9.0000f,	9.0000f),
			new Microsoft.DirectX.Vector3(10.0000f,	9.0000f,	-9.0000f),
			new Microsoft.DirectX.Vector3(9.8660f,	9.0000f,	-9.5000f),
			new Microsoft.DirectX.Vector3(9.5000f,	9.0000f,	-9.8660f),
			new Microsoft.DirectX.Vector3(9.0000f,	9.0000f,	-10.0000f),
			new Microsoft.DirectX.Vector3(-9.0000f,	-9.0000f,	-10.0000f),
			new Microsoft.DirectX.Vector3(-9.5000f,	-9.0000f,	-9.8660f),
			new Microsoft.DirectX.Vector3(-9.8660f,	-9.0000f,	-9.5000f),
			new Microsoft.DirectX.Vector3(-10.0000f,	-9.0000f,	-9.0000f),
			new Microsoft.DirectX.Vector3(-10.0000f,	-9.0000f,	9.0000f),
			new Microsoft.DirectX.Vector3(-9.8660f,	-9.0000f,	9.5000f),
			new Microsoft.DirectX.Vector3(-9.5000f,	-9.0000f,	9.8660f),
			new Microsoft.DirectX.Vector3(-9.0000f,	-9.0000f,	10.0000f),
			new Microsoft.DirectX.Vector3(9.0000f,	-9.0000f,	10.0000f),
			new Microsoft.DirectX.Vector3(9.5000f,	-9.0000f,	9.8660f),
			new Microsoft.DirectX.Vector3(9.8660f,	-9.0000f,	9.5000f),
			new Microsoft.DirectX.Vector3(10.0000f,	-9.0000f,	9.0000f),
			new Microsoft.DirectX.Vector3(10.0000f,	-9.0000f,	-9.0000f),
			new Microsoft.DirectX.Vector3(9.8660f,	-9.0000f,	-9.5000f),
			new Microsoft.DirectX.Vector3(9.5000f,	-9.0000f,	-9.8660f),
			new Microsoft.DirectX.Vector3(9.0000f,	-9.0000f,	-10.0000f),
			new Microsoft.DirectX.Vector3(-9.0000f,	-9.5000f,	-9.8660f),
			new Microsoft.DirectX.Vector3(-9.4330f,	-9.5000f,	-9.7500f),
			new Microsoft.DirectX.Vector3(-9.7500f,	-9.5000f,	-9.4330f),
			new Microsoft.DirectX.Vector3(-9.8660f,	-9.5000f,	-9.0000f),
			new Microsoft.DirectX.Vector3(-9.8660f,	-9.5000f,	9.0000f),
			new Microsoft.DirectX.Vector3(-9.7500f,	-9.5000f,	9.4330f),
			new Microsoft.DirectX.Vector3(-9.4330f,	-9.5000f,	9.7500f),
			new Microsoft.DirectX.Vector3(-9.0000f,	-9.5000f,	9.8660f),
			new Microsoft.DirectX.Vector3(9.0000f,	-9.5000f,	9.8660f),
			new Microsoft.DirectX.Vector3(9.4330f,	-9.5000f,	9.7500f),
			new Microsoft.DirectX.Vector3(9.7500f,	-9.5000f,	9.4330f),
			new Microsoft.DirectX.Vector3(9.8660f,	-9.5000f,	9.0000f),
			new Microsoft.DirectX.Vector3(9.8660f,	-9.5000f,	-9.0000f),
			new Microsoft.DirectX.Vector3(9.7500f,	-9.5000f,	-9.4330f),
			new Microsoft.DirectX.Vector3(9.4330f,	-9.5000f,	-9.7500f),
			new Microsoft.DirectX.Vector3(9.0000f,	-9.5000f,	-9.8660f),
			new Microsoft.DirectX.Vector3(-9.0000f,	-9.8660f,	-9.5000f),
			new Microsoft.DirectX.Vector3(-9.2500f,	-9.8660f,	-9.4330f),
			new Microsoft.DirectX.Vector3(-9.4330f,	-9.8660f,	-9.2500f),
			new Microsoft.DirectX.Vector3(-9.5000f,	-9.8660f,	-9.0000f),
			new Microsoft.DirectX.Vector3(-9.5000f,	-9.8660f,	9.0000f),
			new Microsoft.DirectX.Vector3(-9.4330f,	-9.8660f,	9.2500f),
			new Microsoft.DirectX.Vector3(-9.2500f,	-9.8660f,	9.4330f),
			new Microsoft.DirectX.Vector3(-9.0000f,	-9.8660f,	9.5000f),
			new Microsoft.DirectX.Vector3(9.0000f,	-9.8660f,	9.5000f),
			new Microsoft.DirectX.Vector3(9.2500f,	-9.8660f,	9.4330f),
			new Microsoft.DirectX.Vector3(9.4330f,	-9.8660f,	9.2500f),
			new Microsoft.DirectX.Vector3(9.5000f,	-9.8660f,	9.0000f),
			new Microsoft.DirectX.Vector3(9.5000f,	-9.8660f,	-9.0000f),
			new Microsoft.DirectX.Vector3(9.4330f,	-9.8660f,	-9.2500f),
			new Microsoft.DirectX.Vector3(9.2500f,	-9.8660f,	-9.4330f),
			new Microsoft.DirectX.Vector3(9.0000f,	-9.8660f,	-9.5000f),
			new Microsoft.DirectX.Vector3(-9.0000f,	-10.0000f,	-9.0000f),
			new Microsoft.DirectX.Vector3(-9.0000f,	-10.0000f,	9.0000f),
			new Microsoft.DirectX.Vector3(9.0000f,	-10.0000f,	9.0000f),
			new Microsoft.DirectX.Vector3(9.0000f,	-10.0000f,	-9.0000f)
		};
		
		/// <summary>
		/// Normals for the rounded cube in bevelSmallVerts above. That cube spans ±10, and its
		/// edges and corners are rounded at radius 1. For example, the ring at y = 9.866 is 9 + cos
		/// 30°, and its corner arcs have radius 0.5 = sin 30°, so each quarter arc is cut into
		/// three 30° steps. There are 114 normals, one per face and in face order: (0,1,0) for the
		/// top, then seven rings of 16 from top to bottom, then (0,-1,0) for the bottom. Example:
		/// normal 53 is (-1,0,0), for the flat side at x = -10.
		/// </summary>
		internal static string bevelSmallNormals = "vn 0.0000 1.0000 -0.0000\r\nvn -0.0692 0.9636 -0.2582\r\nvn -0.1890 0.9636 -0.1890\r\nvn -0.2582 0.9636 -0.0692\r\nvn -0.2588 0.9659 -0.0000\r\nvn -0.2582 0.9636 0.0692\r\nvn -0.1890 0.9636 0.1890\r\nvn -0.0692 0.9636 0.2582\r\nvn 0.0000 0.9659 0.2588\r\nvn 0.0692 0.9636 0.2582\r\nvn 0.1890 0.9636 0.1890\r\nvn 0.2582 0.9636 0.0692\r\nvn 0.2588 0.9659 -0.0000\r\nvn 0.2582 0.9636 -0.0692\r\nvn 0.1890 0.9636 -0.1890\r\nvn 0.0692 0.9636 -0.2582\r\nvn 0.0000 0.9659 -0.2588\r\nvn -0.1862 0.6947 -0.6947\r\nvn -0.5086 0.6947 -0.5086\r\nvn -0.6947 0.6947 -0.1862\r\nvn -0.7071 0.7071 -0.0000\r\nvn -0.6947 0.6947 0.1862\r\nvn -0.5086 0.6947 0.5086\r\nvn -0.1862 0.6947 0.6947\r\nvn 0.0000 0.7071 0.7071\r\nvn 0.1862 0.6947 0.6947\r\nvn 0.5086 0.6947 0.5086\r\nvn 0.6947 0.6947 0.1862\r\nvn 0.7071 0.7071 -0.0000\r\nvn 0.6947 0.6947 -0.1862\r\nvn 0.5086 0.6947 -0.5086\r\nvn 0.1862 0.6947 -0.6947\r\nvn -0.0000 0.7071 -0.7071\r\nvn -0.2506 0.2506 -0.9351\r\nvn -0.6846 0.2506 -0.6846\r\nvn -0.9351 0.2506 -0.2506\r\nvn -0.9659 0.2588 -0.0000\r\nvn -0.9351 0.2506 0.2506\r\nvn -0.6845 0.2506 0.6846\r\nvn -0.2506 0.2506 0.9351\r\nvn 0.0000 0.2588 0.9659\r\nvn 0.2506 0.2506 0.9351\r\nvn 0.6845 0.2506 0.6846\r\nvn 0.9351 0.2506 0.2506\r\nvn 0.9659 0.2588 -0.0000\r\nvn 0.9351 0.2506 -0.2506\r\nvn 0.6845 0.2506 -0.6846\r\nvn 0.2506 0.2506 -0.9351\r\nvn -0.0000 0.2588 -0.9659\r\nvn -0.2588 0.0000 -0.9659\r\nvn -0.7071 0.0000 -0.7071\r\nvn -0.9659 0.0000 -0.2588\r\nvn -1.0000 0.0000 -0.0000\r\nvn -0.9659 0.0000 0.2588\r\nvn -0.7071 0.0000 0.7071\r\nvn -0.2588 0.0000 0.9659\r\nvn 0.0000 0.0000 1.0000\r\nvn 0.2588 0.0000 0.9659\r\nvn 0.7071 0.0000 0.7071\r\nvn 0.9659 0.0000 0.2588\r\nvn 1.0000 0.0000 -0.0000\r\nvn 0.9659 0.0000 -0.2588\r\nvn 0.7071 0.0000 -0.7071\r\nvn 0.2588 0.0000 -0.9659\r\nvn 0.0000 0.0000 -1.0000\r\nvn -0.2506 -0.2506 -0.9351\r\nvn -0.6846 -0.2506 -0.6846\r\nvn -0.9351 -0.2506 -0.2506\r\nvn -0.9659 -0.2588 -0.0000\r\nvn -0.9351 -0.2506 0.2506\r\nvn -0.6845 -0.2506 0.6846\r\nvn -0.2506 -0.2506 0.9351\r\nvn 0.0000 -0.2588 0.9659\r\nvn 0.2506 -0.2506 0.9351\r\nvn 0.6845 -0.2506 0.6846\r\nvn 0.9351 -0.2506 0.2506\r\nvn 0.9659 -0.2588 -0.0000\r\nvn 0.9351 -0.2506 -0.2506\r\nvn 0.6845 -0.2506 -0.6846\r\nvn 0.2506 -0.2506 -0.9351\r\nvn -0.0000 -0.2588 -0.9659\r\nvn -0.1862 -0.6947 -0.6947\r\nvn -0.5086 -0.6947 -0.5086\r\nvn -0.6947 -0.6947 -0.1862\r\nvn -0.7071 -0.7071 -0.0000\r\nvn -0.6947 -0.6947 0.1862\r\nvn -0.5086 -0.6947 0.5086\r\nvn -0.1862 -0.6947 0.6947\r\nvn 0.0000 -0.7071 0.7071\r\nvn 0.1862 -0.6947 0.6947\r\nvn 0.5086 -0.6947 0.5086\r\nvn 0.6947 -0.6947 0.1862\r\nvn 0.7071 -0.7071 -0.0000\r\nvn 0.6947 -0.6947 -0.1862\r\nvn 0.5086 -0.6947 -0.5086\r\nvn 0.1862 -0.6947 -0.6947\r\nvn -0.0000 -0.7071 -0.7071\r\nvn -0.0692 -0.9636 -0.2582\r\nvn -0.1890 -0.9636 -0.1890\r\nvn -0.2582 -0.9636 -0.0692\r\nvn -0.2588 -0.9659 -0.0000\r\nvn -0.2582 -0.9636 0.0692\r\nvn -0.1890 -0.9636 0.1890\r\nvn -0.0692 -0.9636 0.2582\r\nvn 0.0000 -0.9659 0.2588\r\nvn 0.0692 -0.9636 0.2582\r\nvn 0.1890 -0.9636 0.1890\r\nvn 0.2582 -0.9636 0.0692\r\nvn 0.2588 -0.9659 -0.0000\r\nvn 0.2582 -0.9636 -0.0692\r\nvn 0.1890 -0.9636 -0.1890\r\nvn 0.0692 -0.9636 -0.2582\r\nvn 0.0000 -0.9659 -0.2588\r\nvn 0.0000 -1.0000 -0.0000\r\n# 114 vertex normals";
		
		
		/// <summary>
		/// 114 faces, each a triangle (6 ints) or a quad (8 ints) of 1-based (vertex, normal)
		/// pairs, and face k uses normal k. Vertices 1-4 are the top points. Vertices 5-20, 21-36,
		/// 37-52, 53-68, 69-84 and 85-100 are the six rings, from y = 9.866 down to y = -9.866, and
		/// 101-104 are the bottom points. Faces 2-17 fan from the top points to the first ring.
		/// Faces 18-97 are five bands of 16 quads, each band's last quad wrapping back to its start
		/// (20, 36, 21, 5). Faces 98-113 fan from the last ring to the bottom points.
		/// </summary>
		internal static int[][] bevelSmallFaces = new int[][]   {
			                                                        new int[] { 1,1,  2,1,  3,1,  4,1 },
			                                                        new int[] { 1,2,  5,2,  6,2 },
			                                                        new int[] { 1,3,  6,3,  7,3 },
			                                                        new int[] { 1,4,  7,4,  8,4 },
			                                                        new int[] { 1,5,  8,5,  9,5,     2,5 },
			                                                        new int[] { 2,6,  9,6,  10,6 },
			                                                        new int[] { 2,7,  10,7, 11,7 },
			                                                        new int[] { 2,8,  11,8, 12,8 },
			                                                        new int[] { 2,9,  12,9, 13,9,    3,9 },
			                                                        new int[] { 3,10, 13,10,14,10 },
			                                                        new int[] { 3,11, 14,11,15,11 },
			                                                        new int[] { 3,12, 15,12,16,12 },
			                                                        new int[] { 3,13, 16,13,17,13,    4,13 },
			                                                        new int[] { 4,14, 17,14,18,14 },
			                                                        new int[] { 4,15, 18,15,19,15 },
			                                                        new int[] { 4,16, 19,16,20,16 },
			                                                        new int[] { 4,17, 20,17,5,17,     1,17 },
			                                                        new int[] { 5,18, 21,18,22,18,  6,18 },
			                                                        new int[] { 6,19, 22,19,23,19,  7,19 },
			                                                        new int[] { 7,20, 23,20,24,20,  8,20 },
			                                                        new int[] { 8,21, 24,21,25,21,  9,21 },
			                                                        new int[] { 9,22, 25,22,26,22,  10,22 },
			                                                        new int[] { 10,23, 26,23,27,23,  11,23 },
			                                                        new int[] { 11,24, 27,24,28,24,  12,24 },
			                                                        new int[] { 12,25, 28,25,29,25,  13,25 },
			                                                        new int[] { 13,26, 29,26,30,26,  14,26 },
			                                                        new int[] { 14,27, 30,27,31,27,  15,27 },
			                                                        new int[] { 15,28, 31,28,32,28,  16,28 },
			                                                        new int[] { 16,29, 32,29,33,29,  17,29 },
			                                                        new int[] { 17,30, 33,30,34,30,  18,30 },
			                                                        new int[] { 18,31, 34,31,35,31,  19,31 },
			                                                        new int[] { 19,32, 35,32,36,32,  20,32 },
			                                                        new int[] { 20,33, 36,33,21,33,  5,33 },
			                                                        new int[] { 21,34, 37,34,38,34,  22,34 },
			                                                        new int[] { 22,35, 38,35,39,35,  23,35 },
			                                                        new int[] { 23,36, 39,36,40,36,  24,36 },
			                                                        new int[] { 24,37, 40,37,41,37,  25,37 },
			                                                        new int[] { 25,38, 41,38,42,38,  26,38 },
			                                                        new int[] { 26,39, 42,39,43,39,  27,39 },
			                                                        new int[] { 27,40, 43,40,44,40,  28,40 },
			                                                        new int[] { 28,41, 44,41,45,41,  29,41 },
			                                                        new int[] { 29,42, 45,42,46,42,  30,42 },
			                                                        new int[] { 30,43, 46,43,47,43,  31,43 },
			                                                        new int[] { 31,44, 47,44,48,44,  32,44 },
			                                                        new int[] { 32,45, 48,45,49,45,  33,45 },
			                                                        new int[] { 33,46, 49,46,50,46,  34,46 },
			                                                        new int[] { 34,47, 50,47,51,47,  35,47 },
			                                                        new int[] { 35,48, 51,48,52,48,  36,48 },
			                                                        new int[] { 36,49, 52,49,37,49,  21,49 },
			                                                        new int[] { 37,50, 53,50,54,50,  38,50 },
			                                                        new int[] { 38,51, 54,51,55,51,  39,51 },
			                                                        new int[] { 39,52, 55,52,56,52,  40,52 },
			                                                        new int[] { 40,53, 56,53,57,53,  41,53 },
			                                                        new int[] { 41,54, 57,54,58,54,  42,54 },
			                                                        new int[] { 42,55, 58,55,59,55,  43,55 },
			                                                        new int[] { 43,56, 59,56,60,56,  44,56 },
			                                                        new int[] { 44,57, 60,57,61,57,  45,57 },
			                                                        new int[] { 45,58, 61,58,62,58,  46,58 },
			                                                        new int[] { 46,59, 62,59,63,59,  47,59 },
			                                                        new int[] { 47,60, 63,60,64,60,  48,60 },
			                                                        new int[] { 48,61, 64,61,65,61,  49,61 },
			                                                        new int[] { 49,62, 65,62,66,62,  50,62 },
			                                                        new int[] { 50,63, 66,63,67,63,  51,63 },
			                                                        new int[] { 51,64, 67,64,68,64,  52,64 },
			                                                        new int[] { 52,65, 68,65,53,65,  37,65 },
			                                                        new int[] { 53,66, 69,66,70,66,  54,66 },
			                                                        new int[] { 54,67, 70,67,71,67,  55,67 },
			                                                        new int[] { 55,68, 71,68,72,68,  56,68 },
			                                                        new int[] { 56,69, 72,69,73,69,  57,69 },
			                                                        new int[] { 57,70, 73,70,74,70,  58,70 },
			                                                        new int[] { 58,71, 74,71,75,71,  59,71 },
			                                                        new int[] { 59,72, 75,72,76,72,  60,72 },
			                                                        new int[] { 60,73, 76,73,77,73,  61,73 },
			                                                        new int[] { 61,74, 77,74,78,74,  62,74 },
			                                                        new int[] { 62,75, 78,75,79,75,  63,75 },
			                                                        new int[] { 63,76, 79,76,80,76,  64,76 },
			                                                        new int[] { 64,77, 80,77,81,77,  65,77 },
			                                                        new int[] { 65,78, 81,78,82,78,  66,78 },
			                                                        new int[] { 66,79, 82,79,83,79,  67,79 },
			                                                        new int[] { 67,80, 83,80,84,80,  68,80 },
			                                                        new int[] { 68,81, 84,81,69,81,  53,81 },
			                                                        new int[] { 69,82, 85,82,86,82,  70,82 },
			                                                        new int[] { 70,83, 86,83,87,83,  71,83 },
			                                                        new int[] { 71,84, 87,84,88,84,  72,84 },
			                                                        new int[] { 72,85, 88,85,89,85,  73,85 },
			                                                        new int[] { 73,86, 89,86,90,86,  74,86 },
			                                                        new int[] { 74,87, 90,87,91,87,  75,87 },
			                                                        new int[] { 75,88, 91,88,92,88,  76,88 },
			                                                        new int[] { 76,89, 92,89,93,89,  77,89 },
			                                                        new int[] { 77,90, 93,90,94,90,  78,90 },
			                                                        new int[] { 78,91, 94,91,95,91,  79,91 },
			                                                        new int[] { 79,92, 95,92,96,92,  80,92 },
			                                                        new int[] { 80,93, 96,93,97,93,  81,93 },
			                                                        new int[] { 81,94, 97,94,98,94,  82,94 },
			                                                        new int[] { 82,95, 98,95,99,95,  83,95 },
			                                                        new int[] { 83,96, 99,96,100,96,  84,96 },
			                                                        new int[] { 84,97, 100,97,85,97,  69,97 },
			                                                        new int[] { 85,98, 101,98,86,98 },
			                                                        new int[] { 86,99, 101,99,87,99 },
			                                                        new int[] { 87,100, 101,100,88,100 },
			                                                        new int[] { 88,101, 101,101,102,101,  89,101 },
			                                                        new int[] { 89,102, 102,102,90,102 },
			                                                        new int[] { 90,103, 102,103,91,103 },
			                                                        new int[] { 91,104, 102,104,92,104 },
			                                                        new int[] { 92,105, 102,105,103,105,  93,105 },
			                                                        new int[] { 93,106, 103,106,94,106 },
			                                                        new int[] { 94,107, 103,107,95,107 },
			                                                        new int[] { 95,108, 103,108,96,108 },
			                                                        new int[] { 96,109, 103,109,104,109, 97,109 },
			                                                        new int[] { 97,110, 104,110,98,110 },
			                                                        new int[] { 98,111, 104,111,99,111 },
			                                                        new int[] { 99,112, 104,112,100,112 },
			                                                        new int[] { 100,113, 104,113,101,113, 85,113 },
			                                                        new int[] { 104,114, 103,114,102,114, 101,114 }
		                                                        };
		
	}
}
