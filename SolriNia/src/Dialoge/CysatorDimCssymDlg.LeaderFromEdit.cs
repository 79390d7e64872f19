/*
 * Loads a leader's settings from an entity the user picks, and holds two builders of fixed
 * outlines made of edge segments. dimLdrFromEdit reads the current leader type from the *LDR*
 * config and looks up that type's source keys in the leader subtype table. It then opens the
 * picked entity's data and makes sure each layer, text style and dimension style the entity lists
 * exists in the drawing, using the config as a short-lived hand-over. Next it clears the type's
 * OWRITE keys, copies the entity's GEN data (and, for a matching subtype, GEN1) into the source
 * config and reinitialises the subtype. Last, it settles the scale keys and closes the entity
 * data.
 */
namespace SolriNia.Dialoge
{
    public partial class CysatorDimCssymDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Builds five closed loops and appends them to the result in a fixed order. Each Vertex is
        /// one segment from its first Point3d to its second. The end point of each segment repeats
        /// as the start of the next, and the last segment of every loop ends at that loop's first
        /// point. Changing one coordinate therefore needs the matching change in the neighbouring
        /// segment, or the loop no longer closes.
        /// </summary>
        private Cpl_Net.Vertex2Array gVllStrAbc()
        {
            Cpl_Net.Vertex2Array v2a000;
            Cpl_Net.VertexArray va000;

            // The outer array holds one VertexArray per loop. A fresh VertexArray is created
            // before each loop, so segments appended for one loop never end up in another.
            v2a000 = new Cpl_Net.Vertex2Array();

            va000 = new Cpl_Net.VertexArray();
            // First loop: 28 segments that start and end at (1.99561, 0.132383). Its points run
            // from about x 1.55 to 2.04.
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.99561, 0.132383), new Cpl_Net.Point3d(1.90783, 0.0378237)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.90783, 0.0378237), new Cpl_Net.Point3d(1.82433, -0.00912986)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.82433, -0.00912986), new Cpl_Net.Point3d(1.70799, -0.00912986)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.70799, -0.00912986), new Cpl_Net.Point3d(1.6355, 0.0378237)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.6355, 0.0378237), new Cpl_Net.Point3d(1.57074, 0.134991)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.57074, 0.134991), new Cpl_Net.Point3d(1.54983, 0.279113)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.54983, 0.279113), new Cpl_Net.Point3d(1.56168, 0.375629)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.56168, 0.375629), new Cpl_Net.Point3d(1.61798, 0.51975)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.61798, 0.51975), new Cpl_Net.Point3d(1.70668, 0.61757)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.70668, 0.61757), new Cpl_Net.Point3d(1.79078, 0.665175)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.79078, 0.665175), new Cpl_Net.Point3d(1.90712, 0.665175)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.90712, 0.665175), new Cpl_Net.Point3d(1.97901, 0.61757)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.97901, 0.61757), new Cpl_Net.Point3d(2.04349, 0.522358)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(2.04349, 0.522358), new Cpl_Net.Point3d(2.02853, 0.506707)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(2.02853, 0.506707), new Cpl_Net.Point3d(1.96626, 0.598658)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.96626, 0.598658), new Cpl_Net.Point3d(1.90039, 0.644307)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.90039, 0.644307), new Cpl_Net.Point3d(1.79239, 0.644307)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.79239, 0.644307), new Cpl_Net.Point3d(1.71532, 0.598658)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.71532, 0.598658), new Cpl_Net.Point3d(1.63131, 0.509316)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.63131, 0.509316), new Cpl_Net.Point3d(1.57857, 0.37302)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.57857, 0.37302), new Cpl_Net.Point3d(1.56744, 0.282374)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.56744, 0.282374), new Cpl_Net.Point3d(1.58671, 0.146078)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.58671, 0.146078), new Cpl_Net.Point3d(1.6487, 0.0560834)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.6487, 0.0560834), new Cpl_Net.Point3d(1.71464, 0.0110863)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.71464, 0.0110863), new Cpl_Net.Point3d(1.82264, 0.0110863)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.82264, 0.0110863), new Cpl_Net.Point3d(1.89964, 0.0560834)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.89964, 0.0560834), new Cpl_Net.Point3d(1.98457, 0.148686)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.98457, 0.148686), new Cpl_Net.Point3d(1.99561, 0.132383)));
            // The finished loop is appended here. The variable is then bound to a new array, so
            // this method appends nothing more to the loop it just handed over.
            v2a000.append(va000);

            va000 = new Cpl_Net.VertexArray();
            // Second loop: 14 segments, closed at (1.32955, 0.282374).
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.32955, 0.282374), new Cpl_Net.Point3d(1.34068, 0.37302)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.34068, 0.37302), new Cpl_Net.Point3d(1.32089, 0.509316)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.32089, 0.509316), new Cpl_Net.Point3d(1.25934, 0.598658)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.25934, 0.598658), new Cpl_Net.Point3d(1.19348, 0.644307)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.19348, 0.644307), new Cpl_Net.Point3d(1.08548, 0.644307)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.08548, 0.644307), new Cpl_Net.Point3d(1.0084, 0.598658)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.0084, 0.598658), new Cpl_Net.Point3d(0.925598, 0.51062)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.925598, 0.51062), new Cpl_Net.Point3d(0.880678, 0.144773)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.880678, 0.144773), new Cpl_Net.Point3d(0.941784, 0.0560834)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.941784, 0.0560834), new Cpl_Net.Point3d(1.00773, 0.0110863)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.00773, 0.0110863), new Cpl_Net.Point3d(1.11573, 0.0110863)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.11573, 0.0110863), new Cpl_Net.Point3d(1.19272, 0.0560834)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.19272, 0.0560834), new Cpl_Net.Point3d(1.27629, 0.146078)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.27629, 0.146078), new Cpl_Net.Point3d(1.32955, 0.282374)));
            v2a000.append(va000);

            va000 = new Cpl_Net.VertexArray();
            // Third loop: 18 segments, closed at (1.34636, 0.279113). It reaches y 0.982112, the
            // highest y in this method, while every other loop here stays below 0.67.
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.34636, 0.279113), new Cpl_Net.Point3d(1.29006, 0.134991)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.29006, 0.134991), new Cpl_Net.Point3d(1.20092, 0.0378237)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.20092, 0.0378237), new Cpl_Net.Point3d(1.11742, -0.00912986)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.11742, -0.00912986), new Cpl_Net.Point3d(1.00108, -0.00912986)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.00108, -0.00912986), new Cpl_Net.Point3d(0.928586, 0.0378237)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.928586, 0.0378237), new Cpl_Net.Point3d(0.877075, 0.115428)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.877075, 0.115428), new Cpl_Net.Point3d(0.862902, 0.0000000)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.862902, 0.0000000), new Cpl_Net.Point3d(0.846208, 0.0000000)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.846208, 0.0000000), new Cpl_Net.Point3d(0.966796, 0.982112)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.966796, 0.982112), new Cpl_Net.Point3d(0.98349, 0.982112)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.98349, 0.982112), new Cpl_Net.Point3d(0.929202, 0.539966)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.929202, 0.539966), new Cpl_Net.Point3d(0.99977, 0.61757)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.99977, 0.61757), new Cpl_Net.Point3d(1.08387, 0.665175)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.08387, 0.665175), new Cpl_Net.Point3d(1.20021, 0.665175)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.20021, 0.665175), new Cpl_Net.Point3d(1.2721, 0.61757)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.2721, 0.61757), new Cpl_Net.Point3d(1.3373, 0.51975)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.3373, 0.51975), new Cpl_Net.Point3d(1.35821, 0.375629)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(1.35821, 0.375629), new Cpl_Net.Point3d(1.34636, 0.279113)));
            v2a000.append(va000);

            va000 = new Cpl_Net.VertexArray();
            // Fourth loop: 14 segments, closed at (0.568176, 0.144773).
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.568176, 0.144773), new Cpl_Net.Point3d(0.613096, 0.51062)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.613096, 0.51062), new Cpl_Net.Point3d(0.552432, 0.598658)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.552432, 0.598658), new Cpl_Net.Point3d(0.486564, 0.644307)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.486564, 0.644307), new Cpl_Net.Point3d(0.37857, 0.644307)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.37857, 0.644307), new Cpl_Net.Point3d(0.301492, 0.598658)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.301492, 0.598658), new Cpl_Net.Point3d(0.217483, 0.509316)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.217483, 0.509316), new Cpl_Net.Point3d(0.16475, 0.37302)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.16475, 0.37302), new Cpl_Net.Point3d(0.15362, 0.282374)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.15362, 0.282374), new Cpl_Net.Point3d(0.172883, 0.146078)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.172883, 0.146078), new Cpl_Net.Point3d(0.234872, 0.0560834)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.234872, 0.0560834), new Cpl_Net.Point3d(0.300821, 0.0110863)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.300821, 0.0110863), new Cpl_Net.Point3d(0.408814, 0.0110863)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.408814, 0.0110863), new Cpl_Net.Point3d(0.485813, 0.0560834)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.485813, 0.0560834), new Cpl_Net.Point3d(0.568176, 0.144773)));
            v2a000.append(va000);

            va000 = new Cpl_Net.VertexArray();
            // Fifth loop: 18 segments, closed at (0.567616, 0.0).
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.567616, 0.0000000), new Cpl_Net.Point3d(0.5504, 0.0000000)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.5504, 0.0000000), new Cpl_Net.Point3d(0.564573, 0.115428)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.564573, 0.115428), new Cpl_Net.Point3d(0.494005, 0.0378237)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.494005, 0.0378237), new Cpl_Net.Point3d(0.410505, -0.00912986)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.410505, -0.00912986), new Cpl_Net.Point3d(0.294165, -0.00912986)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.294165, -0.00912986), new Cpl_Net.Point3d(0.221674, 0.0378237)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.221674, 0.0378237), new Cpl_Net.Point3d(0.156914, 0.134991)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.156914, 0.134991), new Cpl_Net.Point3d(0.136003, 0.279113)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.136003, 0.279113), new Cpl_Net.Point3d(0.147854, 0.375629)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.147854, 0.375629), new Cpl_Net.Point3d(0.204156, 0.51975)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.204156, 0.51975), new Cpl_Net.Point3d(0.292858, 0.61757)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.292858, 0.61757), new Cpl_Net.Point3d(0.376959, 0.665175)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.376959, 0.665175), new Cpl_Net.Point3d(0.4933, 0.665175)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.4933, 0.665175), new Cpl_Net.Point3d(0.565189, 0.61757)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.565189, 0.61757), new Cpl_Net.Point3d(0.6167, 0.539966)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.6167, 0.539966), new Cpl_Net.Point3d(0.630792, 0.654741)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.630792, 0.654741), new Cpl_Net.Point3d(0.648009, 0.654741)));
	        va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.648009, 0.654741), new Cpl_Net.Point3d(0.567616, 0.0000000)));
            v2a000.append(va000);

            // The caller receives all five loops in the order they were built. Each call builds
            // new arrays, so no result is shared between calls.
            return v2a000;
        }

        /// <summary>
        /// Builds two closed loops the same way as gVllStrAbc. The first has three segments, a
        /// triangle closed at (0.67543, 0.338457). The second has eight segments closed at
        /// (0.753904, 0.00456493). Each segment's end point is the next segment's start point.
        /// </summary>
        private Cpl_Net.Vertex2Array gVllAscii65()
        {
            Cpl_Net.Vertex2Array v2a000;
            Cpl_Net.VertexArray va000;

            v2a000 = new Cpl_Net.Vertex2Array();

            va000 = new Cpl_Net.VertexArray();
            // The triangle's three corners are (0.67543, 0.338457), (0.564087, 0.952766) and
            // (0.301367, 0.338457). Its last edge runs along y 0.338457 back to the first corner.
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.67543, 0.338457), new Cpl_Net.Point3d(0.564087, 0.952766)));
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.564087, 0.952766), new Cpl_Net.Point3d(0.301367, 0.338457)));
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.301367, 0.338457), new Cpl_Net.Point3d(0.67543, 0.338457)));
            v2a000.append(va000);

            va000 = new Cpl_Net.VertexArray();
            // The eight-segment loop spans y from -0.00260853 up to 0.992546, so it reaches above
            // and below the triangle.
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.753904, 0.00456493), new Cpl_Net.Point3d(0.738416, -0.00260853)));
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.738416, -0.00260853), new Cpl_Net.Point3d(0.679048, 0.316937)));
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.679048, 0.316937), new Cpl_Net.Point3d(0.292464, 0.316937)));
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.292464, 0.316937), new Cpl_Net.Point3d(0.154626, -0.00260853)));
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.154626, -0.00260853), new Cpl_Net.Point3d(0.140899, 0.00456493)));
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.140899, 0.00456493), new Cpl_Net.Point3d(0.563233, 0.992546)));
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.563233, 0.992546), new Cpl_Net.Point3d(0.57471, 0.992546)));
            va000.append(
                new Cpl_Net.Vertex(new Cpl_Net.Point3d(0.57471, 0.992546), new Cpl_Net.Point3d(0.753904, 0.00456493)));
            v2a000.append(va000);

            return v2a000;
        }

        // ####################################################################################################
        private void dimLdrFromEdit()
        {
            // The strings start as "" so that each holds a non-null string before the ref lookups
            // run. The later Length test on strStrSrc1 depends on that.
            string strLdrType = "";
            string strCplAppl = "";
            // dtmSubtypes holds the leader subtype table. dtmSrc holds the config section named by
            // the subtype's SOURCE entry.
            Cpl_Net.DataItem dtmSubtypes;
            string strStrSrc = "";
            Cpl_Net.DataItem dtmSrc;
            string strStrSrc1 = "";
            string strLibType = "";
            Cpl_Net.Ename enmSrc;
            // dfpSrc is the open data of the picked entity. It is read through dir and get by
            // every later step and closed at the end of the method.
            Cpl_Net.DtaFilePointer dfpSrc;
            string strTyp = "";
            // The arr* lists hold names read from the entity. The arr*0 lists hold the names
            // already in config, which decide how each missing item gets created.
            object[] arrLayer;
            object[] arrLayer0;
            object[] arrStyleText;
            string strStyleText;
            object[] arrDimStyle;
            string strDimStyle;
            Cpl_Net.DataItem dtmDimstyle;
            Cpl_Net.DataItem dtmGridDimstyle;
            object[] arrKey;
            object[] arrKey1;
            string strKey;
            string[] astr000;
            object[] arr001;
            bool bln000;
            bool bln001;

            // Reads the current leader type and application name from the *LDR* section. The type
            // selects the subtype entries below, and both values are passed to ldrSubtypeInit
            // later.
            Cpl_Net.Main.cfgGet(new object[] { "*LDR*", "TYPE" }, ref strLdrType);
            Cpl_Net.Main.cfgGet(new object[] { "*LDR*", "APPL" }, ref strCplAppl);

            // If the subtype table is not available, an empty DataItem is used instead. The three
            // lookups below then run on an empty item rather than on null.
            dtmSubtypes = Cpl_Net.Main.ldrSubtypes();
            if (dtmSubtypes == null) dtmSubtypes = new Cpl_Net.DataItem();
            // The leader type's entry names up to two config sections: SOURCE receives the
            // entity's GEN keys and SOURCE1 receives its GEN1 keys. LIB_TYPE is handed to editObj.
            dtmSubtypes.get(new object[] { strLdrType, "SOURCE" }, ref strStrSrc);
            // dtmSrc is fetched here, before any GEN key is written into the SOURCE section. The
            // ANNOSCALE check at the end compares it with what the config holds after those
            // writes.
            dtmSrc = Cpl_Net.Main.cfgGet(strStrSrc);
            dtmSubtypes.get(new object[] { strLdrType, "SOURCE1" }, ref strStrSrc1);
            dtmSubtypes.get(new object[] { strLdrType, "LIB_TYPE" }, ref strLibType);

            // Both are created empty so they exist even if the pick fails.
            enmSrc = new Cpl_Net.Ename();
            dfpSrc = new Cpl_Net.DtaFilePointer();

            // editObj fills enmSrc through ref. The entity's data is opened read-write as a
            // GridEnt only when editObj returns true. Otherwise dfpSrc stays the empty pointer
            // created above, and all later reads run against it.
            if (Cpl_Net.Main.editObj(ref enmSrc, strLibType))
            {
                dfpSrc = Cpl_Net.DtaFilePointer.open(
                    Cpl_Net.DtaType.GridEnt,
                    Cpl_Net.DtaFilePointer.kReadWrite,   // mode
                    enmSrc,
                    null);
            }

            // -------------------------------------------------------------------------------------
            // Entity overwritten?
            if (!dfpSrc.get(new object[] { "GEN", "SUBTYPE" }, ref strTyp)) dfpSrc.get(new object[] { "GEN", "TYPE" }, ref strTyp);

            // -------------------------------------------------------------------------------------
            arrLayer = new object[] { };

            // Lists the layer names stored in the entity. When the list is empty, the loop below
            // does not run.
            if (dfpSrc != null) dfpSrc.dir("LAYER", ref arrLayer);
            arrLayer0 = new object[] { };
            // arrLayer0 holds the layer names already defined under *CPL_LAYER* LAYER in config.
            Cpl_Net.Main.cfgDir(new object[] { "*CPL_LAYER*", "LAYER" }, ref arrLayer0);

            // Each entity layer takes one of three paths. A layer already in the drawing's LAYER
            // table is skipped. A layer known in config is made from config. Otherwise the
            // entity's layer data is put into config, the layer is made, and the config entry is
            // then set to null.
            for (int i = 0; i < arrLayer.Length; ++i)
            {
                string strLayer = (string)(arrLayer[i]);
                // The continue leaves any layer the drawing already has untouched, even if the
                // entity carries different data for it.
                if (Cpl_Net.Main.tblsearch("LAYER", strLayer, false) != null) continue;
                else if (CplArray.Contains(arrLayer0, strLayer))                                          // local copy exist
                {
                    Cpl_Net.Main.matLayerMake(strLayer);
                }
                else
                {
                    string strDat = "";

                    // If the entity holds no data for this layer, nothing is written to config.
                    // matLayerMake still runs for the name.
                    if (dfpSrc.get(new object[] { "LAYER", strLayer }, ref strDat))
                    {
                        Cpl_Net.Main.cfgSet(new object[] { "*CPL_LAYER*", "LAYER", strLayer }, strDat);
                    }

                    // The set, make, null order means the entity's layer entry exists in config
                    // only while matLayerMake runs. Afterwards the config is left without that
                    // entry.
                    Cpl_Net.Main.matLayerMake(strLayer);
                    Cpl_Net.Main.cfgSet(new object[] { "*CPL_LAYER*", "LAYER", strLayer }, null);
                }
            }

            // -------------------------------------------------------------------------------------
            arrStyleText = new object[] { };

            // Text styles follow the same three paths, checked against the drawing's STYLE table
            // and the *TXTSTYLE* config.
            if (dfpSrc != null) dfpSrc.dir("TXTSTYLE", ref arrStyleText);
            object[] arrStyleText0 = new object[] { };
            Cpl_Net.Main.cfgDir("*TXTSTYLE*", ref arrStyleText0);

            for (int i = 0; i < arrStyleText.Length; ++i)
            {
                strStyleText = (string)(arrStyleText[i]);
                if (Cpl_Net.Main.tblsearch("STYLE", strStyleText, false) != null) continue;
                else if (!CplArray.Contains(arrStyleText0, strStyleText))
                {
                    // dtmDimstyle is reused here for the entity's text style data. What is stored
                    // in config is the value dimStyleFromCfg returns for that data, not the raw
                    // entity data.
                    dtmDimstyle = dfpSrc.get(new object[] { "TXTSTYLE", strStyleText });

                    Cpl_Net.Main.cfgSet(new object[] { "*TXTSTYLE*", strStyleText }, dimStyleFromCfg(dtmDimstyle));
                    // styleTxtLoad runs while the temporary *TXTSTYLE* entry is present. The entry
                    // is set back to null right after the load.
                    Cysator_Net.Cysator.styleTxtLoad(strStyleText);
                    Cpl_Net.Main.cfgSet(new object[] { "*TXTSTYLE*", strStyleText }, null);
                }
                else
                {
                    // A style already in the *TXTSTYLE* config is loaded as it stands, and the
                    // entity's data for it is ignored.
                    Cysator_Net.Cysator.styleTxtLoad(strStyleText);
                }
            }

            // -------------------------------------------------------------------------------------
            arrDimStyle = new object[] { };

            // Dimension styles use the same three paths against the DIMSTYLE table and the
            // *DIMSTYLE* config. Unlike text styles, the entity's data is stored without
            // conversion.
            if (dfpSrc != null) dfpSrc.dir("DIMSTYLE", ref arrDimStyle);
            object[] arrDimStyle0 = new object[] { };
            Cpl_Net.Main.cfgDir("*DIMSTYLE*", ref arrDimStyle0);

            for (int i = 0; i < arrDimStyle.Length; ++i)
            {
                strDimStyle = (string)(arrDimStyle[i]);
                if (Cpl_Net.Main.tblsearch("DIMSTYLE", strDimStyle, false) != null) continue;
                else if (!CplArray.Contains(arrDimStyle0, strDimStyle))  // local DIMSTYLE seems not to exit
                {
                    // Same temporary pattern: the entity's style data is set under *DIMSTYLE*,
                    // the style is loaded, and the entry is cleared.
                    Cpl_Net.Main.cfgSet(new object[] { "*DIMSTYLE*", strDimStyle },
                        dfpSrc.get(new object[] { "DIMSTYLE", strDimStyle }));

                    Cpl_Net.Main.dimStyleLoad(strDimStyle);
                    Cpl_Net.Main.cfgSet(new object[] { "*DIMSTYLE*", strDimStyle }, null);
                }
                else
                {
                    // A dimension style already in the config is loaded directly, and the entity's
                    // copy is not used.
                    Cpl_Net.Main.dimStyleLoad(strDimStyle);
                }
            }

            // --------------------------------------------------------------------------------------
            // The edited source can define one LTYPE in own STGS configuration.
            // It has prio before Coordtype configuration.
            // The Config prio( *LDR*-source > coordtype > default ) like CPL

            if (strTyp == strLdrType)	                // is odified Source
            {
                // Both branches read the subtype table again with the same null fallback. The
                // branch is chosen by whether the entity's GEN SUBTYPE, or its TYPE when SUBTYPE
                // is absent, equals the current leader type.
                dtmGridDimstyle = Cpl_Net.Main.ldrSubtypes();
                if (dtmGridDimstyle == null) dtmGridDimstyle = new Cpl_Net.DataItem();

                string[] astrKeys000;
                astrKeys000 = new string[] { };
                // OWRITE lists keys under the leader type's own config section. Each one is set to
                // null before the entity's data is applied, so values from an earlier load do not
                // carry over.
                dtmGridDimstyle.get(new object[] { strLdrType, "OWRITE" }, ref astrKeys000);

                // Del Cfg Owrite( Def LTYPE)
                astr000 = astrKeys000;
                // For example, if OWRITE lists two keys, both entries under the leader type's
                // section become null before the first GEN key is written.
                for (int i = 0; i < astr000.Length; ++i)
                {
                    strKey = astr000[i];
                    Cpl_Net.Main.cfgSet(new object[] { strLdrType, strKey }, null);
                }

                arrKey = new object[] { };
                // When the entity has no GEN section, arrKey stays empty and nothing is copied
                // into the SOURCE section.
                if (dfpSrc.get("GEN") != null) dfpSrc.get("GEN").getKeyList(ref arrKey);

                // Appy mod
                arr001 = arrKey;
                // Every GEN key is written under the SOURCE section, overwriting any value there
                // with the entity's value.
                for (int i = 0; i < arr001.Length; ++i)
                {
                    strKey = (string)(arr001[i]);
                    Cpl_Net.Main.cfgSet(new object[] { strStrSrc, strKey },
                        dfpSrc.get(new object[] { "GEN", strKey }));
                }

                // GEN1 is copied only in this branch, and only when the subtype names a SOURCE1
                // section. With an empty SOURCE1 the block is skipped.
                if (strStrSrc1.Length > 0)
                {
                    arrKey1 = new object[] { };
                    if (dfpSrc.get("GEN1") != null) dfpSrc.get("GEN1").getKeyList(ref arrKey1);

                    // App mod
                    arr001 = arrKey1;
                    for (int i = 0; i < arr001.Length; ++i)
                    {
                        strKey = (string)(arr001[i]);
                        Cpl_Net.Main.cfgSet(new object[] { strStrSrc1, strKey },
                            dfpSrc.get(new object[] { "GEN1", strKey }));
                    }
                }

                // ldrSubtypeInit runs last in the branch, after the OWRITE keys are cleared and
                // the GEN data is written, so it runs on the updated config.
                Cpl_Net.Main.ldrSubtypeInit(strLdrType, strCplAppl);        // load mod config
            }
            else
            {
                // Same steps as the matching branch, except GEN1 is never copied here, even when
                // SOURCE1 is set.
                dtmGridDimstyle = Cpl_Net.Main.ldrSubtypes();
                if (dtmGridDimstyle == null) dtmGridDimstyle = new Cpl_Net.DataItem();

                string[] astrKeys000 = new string[] { };
                dtmGridDimstyle.get(new object[] { strLdrType, "OWRITE" }, ref astrKeys000);
                // Del Cfg Owrite
                astr000 = astrKeys000;
                for (int i = 0; i < astr000.Length; ++i)
                {
                    strKey = astr000[i];
                    Cpl_Net.Main.cfgSet(new object[] { strLdrType, strKey }, null);
                }

                arrKey = new object[] { };
                if (dfpSrc.get("GEN") != null) dfpSrc.get("GEN").getKeyList(ref arrKey);

                // Appy GEN
                arr001 = arrKey;
                for (int i = 0; i < arr001.Length; ++i)
                {
                    strKey = (string)(arr001[i]);
                    Cpl_Net.Main.cfgSet(new object[] { strStrSrc, strKey },
                        dfpSrc.get(new object[] { "GEN", strKey }));
                }

                // This branch also calls ldrSubtypeInit only after clearing and copying, for the
                // same reason.
                Cpl_Net.Main.ldrSubtypeInit(strLdrType, strCplAppl);    // load new config
            }

            // ---------------------------------------------------------------------------
            // Grid's dimensions are loaded because different ANNOSCALE
            // because one Gridfile supports more ANNOSCALE sizes
            bln000 = false;
            // Both flags start false before the lookups fill them.
            bln001 = false;

            // bln000 is the ANNOSCALE now held in the SOURCE section, which the GEN copy may just
            // have set. bln001 comes from dtmSrc, which was fetched before that copy.
            Cpl_Net.Main.cfgGet(new object[] { strStrSrc, "ANNOSCALE" }, ref bln000);
            dtmSrc.get("ANNOSCALE", ref bln001);

            // For example, if the config now reads true and dtmSrc reads false, the dimensions for
            // the SOURCE section are set up again through cpl_dim_init_new. If both read the same,
            // the three scale keys are written back from dtmSrc instead.
            if (bln000 != bln001)
            {
                // required that paper_scale of drawinglist_db is defined!!!!!!
                CysatorGridDlg.cpl_dim_init_new(strStrSrc);
            }
            else
            {
                // ANNOSCALE, SCALES and DIMSCALE are written from dtmSrc. Any of these three that
                // the GEN copy set is replaced by dtmSrc's value.
                astr000 = new string[] { "ANNOSCALE", "SCALES", "DIMSCALE" };
                for (int i = 0; i < astr000.Length; ++i)
                {
                    strKey = astr000[i];
                    Cpl_Net.Main.cfgSet(new object[] { strStrSrc, strKey }, dtmSrc.get(strKey));
                }
            }

            // Closes the entity data passed by ref. This runs on both paths, including when
            // editObj returned false and dfpSrc is still the empty pointer.
            Cpl_Net.DtaFilePointer.close(ref dfpSrc);
        }
    }
}
