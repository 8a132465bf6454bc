/*
 * Builds a fixed table of hurdle layouts. initHurdlesStyles allocates StyleObj with 37
 * BaseStyleHurdles entries and configures indices 1 to 30, each with one setStyleName call
 * followed by a run of addChars calls. The Style field works as a cursor, so each block must
 * reassign it before its calls or they land on the previous layout. Every addChars call passes a
 * first argument of 0, 2 or 4, a row from 0 to 11, an element id, the constant 4, an offset vector
 * and GD.ZERO. StyleObj is created only inside initHurdlesStyles, so anything reading it needs
 * that method to have run first.
 */
using UnityEngine;

public class GameStyles : MonoBehaviour {

	/// <summary>
	/// HURDLE_n is simply the integer n for n from 1 to 35, so these names and the bare integers in
	/// the addChars calls below are the same kind of value: HURDLE_34 and 34 select the same
	/// element. The calls use names up to HURDLE_35 and EMPTYHDL, then continue with the literals 0
	/// and 37 to 67, which have no named constant here.
	/// </summary>
	public const int HURDLE_1=1; 
	public const int HURDLE_2=2;
	public const int HURDLE_3=3;
	public const int HURDLE_4=4;
	public const int HURDLE_5=5;
	public const int HURDLE_6=6; 
	public const int HURDLE_7=7; 
	public const int HURDLE_8=8; 
	public const int HURDLE_9=9; 
	public const int HURDLE_10=10; 
	public const int HURDLE_11=11; 
	public const int HURDLE_12=12; 
	public const int HURDLE_13=13; 
	public const int HURDLE_14=14;
	public const int HURDLE_15=15; 
	public const int HURDLE_16=16; 
	public const int HURDLE_17=17; 
	public const int HURDLE_18=18; 
	public const int HURDLE_19=19; 
	public const int HURDLE_20=20; 
	public const int HURDLE_21=21; 
	public const int HURDLE_22=22; 
	public const int HURDLE_23=23; 
	public const int HURDLE_24=24;
	public const int HURDLE_25=25; 
	public const int HURDLE_26=26; 
	public const int HURDLE_27=27; 
	public const int HURDLE_28=28; 
	public const int HURDLE_29=29; 
	public const int HURDLE_30=30; 
	public const int HURDLE_31=31; 
	public const int HURDLE_32=32; 
	public const int HURDLE_33=33; 
	public const int HURDLE_34=34;
	public const int HURDLE_35=35; 
 /// <summary>
 /// Continues the sequence at 36, right after HURDLE_35, and is passed in the same argument
 /// position as the HURDLE constants. Several layouts pair it with 37 on the same row; style 7, for
 /// example, puts EMPTYHDL at column 0 and 37 at column 4 on row 3, which follows that style's rule
 /// of id n at column 0 and n+1 at column 4.
 /// </summary>
 public const int EMPTYHDL=36; 
	/// <summary>
	/// Set to 37 inside initHurdlesStyles and used there only as the array length and the loop
	/// bound, so valid style indices run from 0 to 36 while the method configures 1 to 30.
	/// </summary>
	private int TotalnoOfStyles; 
	/// <summary>
	/// Assigned (0,0,-2) at the start of initHurdlesStyles rather than at declaration, so before
	/// that call it holds Vector3's default of all zeros. Because Vector3 is a struct, each
	/// addChars call receives the value the field has at that moment. The assignment therefore has
	/// to stay ahead of the two layouts that pass off, styles 6 and 12.
	/// </summary>
	private Vector3 off;
	private Vector3 ang;
 private Vector3 smallOff=new Vector3(0.0f,0.5f,0.0f);
 private Vector3 mediumOff=new Vector3(0.0f,1.14f,0.0f);
 private Vector3 bigOff=new Vector3(0.0f,1.0f,0.0f);
 private Vector3 VbigOff=new Vector3(0.0f,1.78f,0.0f);


 /// <summary>
 /// Shift of 4 units along z with no x or y part. From style 11 on, layouts often place a second
 /// element in the same cell with this offset; for example, HURDLE_16 goes at GD.ZERO and HURDLE_17
 /// at off1 on column 0, row 1. Several calls pass off1/2.0f, which Unity's Vector3 division makes
 /// (0,0,2), numerically the same as off2.
 /// </summary>
 private Vector3 off1=new Vector3(0,0,4.0f);
 /// <summary>
 /// Half of off1 along z: (0,0,2). Styles 18, 20, 21, 22, 25 and 28 use it for the second element
 /// of a shared cell. Styles 21 and 22 pair it with HURDLE_17 and HURDLE_19 on row 1, where most
 /// other layouts use off1.
 /// </summary>
 private Vector3 off2=new Vector3(0,0,2.0f);
 /// <summary>
 /// Equals off1 plus a lift of 1.2 on y: (0,1.2,4). Every call that passes it uses first argument 2
 /// and one of the literals 64 to 67, and those literals never appear with any other offset. The
 /// only other calls with first argument 2 are the row 11 entries with id 0 and GD.ZERO.
 /// </summary>
 private Vector3 trackOff=new Vector3(0.0f,1.2f,4.0f);
	/// <summary>
	/// Indexed by style number. initHurdlesStyles constructs slot 0 and slots 31 to 36 but gives
	/// them no setStyleName or addChars call. Each run of initHurdlesStyles replaces the whole
	/// array, so a reference taken earlier keeps pointing at the old array.
	/// </summary>
	public BaseStyleHurdles[] StyleObj;
	/// <summary>
	/// Cursor that selects which StyleObj entry the following calls configure. Each layout block
	/// starts by reassigning it, and a block added without that line would append to whichever
	/// style came before. It is left at 30 when the method returns.
	/// </summary>
	int Style;
 
	
	/// <summary>
	/// Rebuilds every layout from scratch: allocation first, then the fill loop, then blocks for
	/// styles 1 to 30 in ascending order. Nothing in this class calls the method, and Unity does
	/// not invoke a method with this name on its own. Within a block the calls are not always in
	/// row order (style 15 adds row 8 before a second batch on row 6), so nothing here keeps
	/// entries sorted by row.
	/// </summary>
	public void initHurdlesStyles()
	{
		// (0,0,-2) is the only offset with a negative component, so its element is placed 2 units
		// back along z instead of forward as with off1 and off2.
		off=new Vector3(0,0,-2.0f);
		// 37 slots cover indices 0 to 36, and the blocks below write only to 1 through 30. Adding
		// layouts beyond 36 requires raising this value, otherwise StyleObj[Style] throws
		// IndexOutOfRangeException.
		TotalnoOfStyles=37;
		
		StyleObj=new  BaseStyleHurdles[TotalnoOfStyles];
		
		// Gives every slot, configured or not, its own new BaseStyleHurdles before any block calls
		// into it, so no two styles share an instance and each block starts from a newly
		// constructed object.
		for(int i=0;i<TotalnoOfStyles;i++)
			StyleObj[i]=new BaseStyleHurdles();
		// Style 1 is the only layout with a row 11 element besides the id 0 entry: literal 60 at
		// column 4, added before the closing call. Rows 8 and 10 each carry a column 2 trackOff
		// entry (ids 64 and 65) next to the column 0 literals 56 and 58.
		Style=1;
 // Every layout in this method passes 1 to setStyleName, and each block calls it before its first
 // addChars.
 StyleObj[Style].setStyleName(1);
	StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
	StyleObj[Style].addChars(4,1,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1
	StyleObj[Style].addChars(0,3,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
	StyleObj[Style].addChars(4,4,HURDLE_35,4,GD.ZERO,GD.ZERO);//track
	StyleObj[Style].addChars(0,5,44,4,GD.ZERO,GD.ZERO);//track	
	StyleObj[Style].addChars(4,7,45,4,GD.ZERO,GD.ZERO);//track	
	StyleObj[Style].addChars(0,8,56,4,GD.ZERO,GD.ZERO);//conIH2		
	StyleObj[Style].addChars(2,8,64,4,trackOff,GD.ZERO);//hIH2
	StyleObj[Style].addChars(4,9,57,4,GD.ZERO,GD.ZERO);//conIH2	
	StyleObj[Style].addChars(0,10,58,4,GD.ZERO,GD.ZERO);//conIH2
	StyleObj[Style].addChars(2,10,65,4,trackOff,GD.ZERO);//hIH2
	StyleObj[Style].addChars(4,11,60,4,GD.ZERO,GD.ZERO);//conIH2
	// Closing entry: first argument 2, row 11, id 0 and GD.ZERO. Every layout except style 25 ends
	// with this same call.
	StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track

				




		// Rows 6 to 10 alternate the literals 54 to 58 between columns 0 and 4, with trackOff
		// entries 64, 65 and 66 on the even rows. Style 3 repeats rows 6 to 11 exactly and only
		// rearranges what sits on rows 1, 3 and 5.
		Style=2;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,44,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,1,45,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,3,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,3,HURDLE_35,4,GD.ZERO,GD.ZERO);//track

		StyleObj[Style].addChars(0,5,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(4,5,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1
		
		
		StyleObj[Style].addChars(0,6,54,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(2,6,64,4,trackOff,GD.ZERO);//hIH2		
		StyleObj[Style].addChars(4,7,55,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,8,56,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(2,8,65,4,trackOff,GD.ZERO);//hIH2	
		StyleObj[Style].addChars(4,9,57,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,10,58,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,10,66,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		



		// Compared with style 2: style 2 has 44/45 on row 1, HURDLE_34/35 on row 3 and
		// HURDLE_16/17 on row 5. Here those pairs sit on rows 5, 1 and 3 respectively, and every
		// call from row 6 on is identical.
		Style=3;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,1,HURDLE_35,4,GD.ZERO,GD.ZERO);//track

		StyleObj[Style].addChars(0,3,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(4,3,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1

		StyleObj[Style].addChars(0,5,44,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,5,45,4,GD.ZERO,GD.ZERO);//track

		StyleObj[Style].addChars(0,6,54,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(2,6,64,4,trackOff,GD.ZERO);//hIH2	

		StyleObj[Style].addChars(4,7,55,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,8,56,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(2,8,65,4,trackOff,GD.ZERO);//hIH2		
		StyleObj[Style].addChars(4,9,57,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,10,58,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,10,66,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track


		// Uses no HURDLE constant and no offset other than GD.ZERO, only the literals 44, 45, 54
		// to 56 and 58 to 61 plus the closing id 0. Rows 4 and 6 receive nothing, and on row 5
		// column 4 is added before column 0.
		Style=4;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,54,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(4,2,55,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,3,56,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(4,5,44,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,5,45,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,7,58,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(4,8,59,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(0,9,60,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(4,10,61,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track



		// Exactly one entry per row from 1 to 10, on column 0 for odd rows and column 4 for even
		// rows, then the row 11 closing entry. Every offset is GD.ZERO.
		Style=5;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,2,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1
		
		StyleObj[Style].addChars(0,3,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(4,4,44,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,5,45,4,GD.ZERO,GD.ZERO);//track

		StyleObj[Style].addChars(4,6,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(0,7,46,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,8,HURDLE_35,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,9,43,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,10,48,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track


		// First layout to place EMPTYHDL (column 0, row 4, next to 37 at column 4) and one of only
		// two to pass off. On row 8, HURDLE_22 at off and literal 49 share column 4, so that cell
		// holds two elements, one shifted 2 units back along z.
		Style=6;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(4,1,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(0,2,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,2,HURDLE_19,4,GD.ZERO,GD.ZERO);//Compelte REH2

		StyleObj[Style].addChars(0,3,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,3,HURDLE_35,4,GD.ZERO,GD.ZERO);//track
		
		
		StyleObj[Style].addChars(0,4,EMPTYHDL,4,GD.ZERO,GD.ZERO);
		StyleObj[Style].addChars(4,4,37,4,GD.ZERO,GD.ZERO);
		
		
		StyleObj[Style].addChars(0,5,44,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,5,45,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,6,46,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,6,47,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,7,HURDLE_20,4,GD.ZERO,GD.ZERO);//REH1
		StyleObj[Style].addChars(4,7,HURDLE_21,4,GD.ZERO,GD.ZERO);//Compelte REH1
		StyleObj[Style].addChars(0,8,48,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,8,HURDLE_22,4,off,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,8,49,4,GD.ZERO,GD.ZERO);//track
		
		
		StyleObj[Style].addChars(0,9,38,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,7,HURDLE_21,4,GD.ZERO,GD.ZERO);//Compelte REH1
		StyleObj[Style].addChars(4,9,39,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,10,50,4,GD.ZERO,GD.ZERO);//CONH
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track


		// Every row from 1 to 10 gets exactly two entries at GD.ZERO, id n at column 0 and n+1 at
		// column 4: 34/35, 16/17, EMPTYHDL/37 (36/37), 44/45, 18/19, 46/47, 38/39, 20/21, 40/41
		// and 50/51.
		Style=7;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,1,HURDLE_35,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,2,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(4,2,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1						
		StyleObj[Style].addChars(0,3,EMPTYHDL,4,GD.ZERO,GD.ZERO);
		StyleObj[Style].addChars(4,3,37,4,GD.ZERO,GD.ZERO);//compleate

		StyleObj[Style].addChars(0,4,44,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,4,45,4,GD.ZERO,GD.ZERO);//track
		
		
		StyleObj[Style].addChars(0,5,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,5,HURDLE_19,4,GD.ZERO,GD.ZERO);//Compelte REH2
		StyleObj[Style].addChars(0,6,46,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,6,47,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,7,38,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,7,39,4,GD.ZERO,GD.ZERO);//track
		
		StyleObj[Style].addChars(0,8,HURDLE_20,4,GD.ZERO,GD.ZERO);//REH1
		StyleObj[Style].addChars(4,8,HURDLE_21,4,GD.ZERO,GD.ZERO);//Compelte REH1
		StyleObj[Style].addChars(0,9,40,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,9,41,4,GD.ZERO,GD.ZERO);//track


		StyleObj[Style].addChars(0,10,50,4,GD.ZERO,GD.ZERO);//CONH
		StyleObj[Style].addChars(4,10,51,4,GD.ZERO,GD.ZERO);//CONH						
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track




		// Row 1 has only a column 4 entry (HURDLE_35) and row 2 only a column 0 entry. From row 4
		// to row 7, literals 57 to 60 alternate columns while trackOff entries 64, 65 and 66
		// occupy column 2 on rows 4, 6 and 7.
		Style=8;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(4,1,HURDLE_35,4,GD.ZERO,GD.ZERO);//smallH2
		StyleObj[Style].addChars(0,2,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(4,3,37,4,GD.ZERO,GD.ZERO);//completeH2
		StyleObj[Style].addChars(4,4,57,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,4,64,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(0,5,58,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,6,59,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,6,65,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(0,7,60,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,7,66,4,trackOff,GD.ZERO);//hIH2

		StyleObj[Style].addChars(0,8,HURDLE_20,4,GD.ZERO,GD.ZERO);//REH1
		StyleObj[Style].addChars(4,9,41,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,10,50,4,GD.ZERO,GD.ZERO);//CONH
		StyleObj[Style].addChars(4,10,51,4,GD.ZERO,GD.ZERO);//CONH						
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track



		// Built only from literals, trackOff and the closing entry. One literal per row alternates
		// between column 0 and column 4 from row 1 to row 10, and column 2 trackOff entries 64,
		// 65, 66 and 67 sit on rows 1, 3, 5 and 7. This is the only layout that passes 67.
		Style=9;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,54,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,1,64,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,2,57,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,3,58,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,3,65,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,4,61,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,5,62,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,5,66,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,6,55,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,7,56,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,7,67,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,8,59,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,9,60,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,10,63,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track


		// Rows 1 to 10 each receive exactly one column 0 and one column 4 entry, all at GD.ZERO.
		// Together they spread HURDLE_16 to HURDLE_23, HURDLE_34, HURDLE_35, EMPTYHDL and the
		// literals 37 to 39 and 44 to 49 across the grid.
		Style=10;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(4,1,HURDLE_34,4,GD.ZERO,GD.ZERO);//smallH2
		StyleObj[Style].addChars(0,2,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,2,44,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,3,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,3,HURDLE_35,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,4,45,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,4,HURDLE_19,4,GD.ZERO,GD.ZERO);//Compelte REH2
		StyleObj[Style].addChars(0,5,EMPTYHDL,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,5,HURDLE_20,4,GD.ZERO,GD.ZERO);//Compelte REH1
		StyleObj[Style].addChars(0,6,HURDLE_21,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,6,49,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,7,46,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,7,37,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,8,HURDLE_22,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,8,38,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,9,47,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,9,39,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,10,48,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,10,HURDLE_23,4,GD.ZERO,GD.ZERO);//CONH
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track


		// Introduces stacked cells. On row 1, columns 0 and 4 each get a base element at GD.ZERO
		// and a partner at off1, so HURDLE_17 lands 4 units further along z than HURDLE_16 in the
		// same cell. Styles 12, 15, 16, 20, 24, 26, 28 and 30 open row 1 with these same four
		// calls.
		Style=11;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off1,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off1,GD.ZERO);//Compelte REH2
		StyleObj[Style].addChars(0,4,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,4,EMPTYHDL,4,GD.ZERO,GD.ZERO);//track

		StyleObj[Style].addChars(0,6,54,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,6,64,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,7,55,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,8,56,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,8,66,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,9,57,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,10,58,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,10,65,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		
		
		
		// Besides the row 1 quartet shared with style 11, row 8 stacks HURDLE_22/23 on column 0
		// and HURDLE_24/25 on column 4 with off1. Row 9 places HURDLE_26 at off, 2 units back
		// along z.
		Style=12;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off1,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off1,GD.ZERO);//Compelte REH2
		StyleObj[Style].addChars(0,3,44,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,3,45,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,4,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,4,EMPTYHDL,4,GD.ZERO,GD.ZERO);//track

		StyleObj[Style].addChars(0,6,54,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,6,66,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,7,55,4,GD.ZERO,GD.ZERO);//conIH2

		StyleObj[Style].addChars(0,8,HURDLE_22,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(0,8,HURDLE_23,4,off1,GD.ZERO);//Complte LMh1
		StyleObj[Style].addChars(4,8,HURDLE_24,4,GD.ZERO,GD.ZERO);//SMh1
		StyleObj[Style].addChars(4,8,HURDLE_25,4,off1,GD.ZERO);//Complte LMh1
	
		StyleObj[Style].addChars(0,9,HURDLE_26,4,off,GD.ZERO);	//Complte LMh1	
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		
		
		// On row 2 the lower id, HURDLE_18, goes to column 4 and HURDLE_19 to column 0, the
		// reverse of style 7's order. Row 5 does the same with EMPTYHDL at column 4 and HURDLE_21
		// at column 0. Every entry without trackOff uses GD.ZERO.
		Style=13;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(4,1,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1
		
		StyleObj[Style].addChars(4,2,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(0,2,HURDLE_19,4,GD.ZERO,GD.ZERO);//Compelte REH2
		
		
		StyleObj[Style].addChars(0,3,44,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,3,45,4,GD.ZERO,GD.ZERO);//track
		
		StyleObj[Style].addChars(0,4,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,4,HURDLE_20,4,GD.ZERO,GD.ZERO);//Compelte REH1
		
		StyleObj[Style].addChars(4,5,EMPTYHDL,4,GD.ZERO,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(0,5,HURDLE_21,4,GD.ZERO,GD.ZERO);//Complte LMh1		
		
		StyleObj[Style].addChars(0,6,54,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(2,6,66,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,7,55,4,GD.ZERO,GD.ZERO);//SMh1
		StyleObj[Style].addChars(0,8,HURDLE_22,4,GD.ZERO,GD.ZERO);//Complte LMh1
		
		StyleObj[Style].addChars(4,8,HURDLE_24,4,GD.ZERO,GD.ZERO);//Complte LMh1
		StyleObj[Style].addChars(0,9,46,4,GD.ZERO,GD.ZERO);//Complte LMh1	

		StyleObj[Style].addChars(0,10,58,4,GD.ZERO,GD.ZERO);//CONH
		StyleObj[Style].addChars(2,10,65,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		
		
		// Some off1 entries here have no GD.ZERO partner in the same cell, for example HURDLE_16
		// at column 4, row 1 and literal 45 at column 0, row 9. Literal 44 is added at column 0 on
		// both row 3 and row 4.
		Style=14;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,1,HURDLE_16,4,off1,GD.ZERO);
		StyleObj[Style].addChars(4,2,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(0,2,HURDLE_35,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,3,44,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,3,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(0,4,44,4,GD.ZERO,GD.ZERO);//track

		StyleObj[Style].addChars(0,5,EMPTYHDL,4,GD.ZERO,GD.ZERO);//Complte LMh1		
		StyleObj[Style].addChars(4,5,HURDLE_19,4,off1,GD.ZERO);//Compelte REH2
		StyleObj[Style].addChars(0,6,54,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(2,6,66,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,7,55,4,GD.ZERO,GD.ZERO);//SMh1
		StyleObj[Style].addChars(0,8,HURDLE_20,4,GD.ZERO,GD.ZERO);//Complte LMh1		
		StyleObj[Style].addChars(0,8,HURDLE_21,4,off1,GD.ZERO);//Complte LMh1
		StyleObj[Style].addChars(4,9,HURDLE_22,4,GD.ZERO,GD.ZERO);//Complte LMh1
		StyleObj[Style].addChars(0,9,45,4,off1,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(2,10,65,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		
		
		// Row 6 receives four entries at GD.ZERO: HURDLE_35 and 37 first, then 38 and 39 after the
		// row 8 pair. Two elements therefore share each of its columns with no offset between
		// them. Rows 2, 3, 5, 7, 9 and 10 get nothing.
		Style=15;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off1,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off1,GD.ZERO);//Compelte REH2
		StyleObj[Style].addChars(0,4,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,4,EMPTYHDL,4,GD.ZERO,GD.ZERO);//Complte LMh1		


		StyleObj[Style].addChars(0,6,HURDLE_35,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,6,37,4,GD.ZERO,GD.ZERO);//Complte LMh1
		StyleObj[Style].addChars(0,8,46,4,GD.ZERO,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(4,8,47,4,GD.ZERO,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(0,6,38,4,GD.ZERO,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(4,6,39,4,GD.ZERO,GD.ZERO);//Complte LMh1		
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track


		// Rows 5 and 6 have only column 4 entries (54 and 55). Row 10 repeats row 1's stacking,
		// with literals 38 and 39 as the GD.ZERO bases and HURDLE_24 and HURDLE_25 as the off1
		// partners.
		Style=16;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off1,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off1,GD.ZERO);//Compelte REH2
		StyleObj[Style].addChars(0,3,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,3,HURDLE_35,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,4,HURDLE_20,4,GD.ZERO,GD.ZERO);//REH1
		StyleObj[Style].addChars(4,4,HURDLE_21,4,GD.ZERO,GD.ZERO);//Compelte REH1
		StyleObj[Style].addChars(4,5,54,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,6,55,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,8,46,4,GD.ZERO,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(4,8,47,4,GD.ZERO,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(0,10,38,4,GD.ZERO,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(0,10,HURDLE_24,4,off1,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(4,10,39,4,GD.ZERO,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(4,10,HURDLE_25,4,off1,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		
			
		
		// Like style 9, it alternates one literal per row between columns 0 and 4, here 54 to 62
		// in ascending order from row 1 to row 9. trackOff entries sit on rows 1, 3 and 5 (64, 66,
		// 65), and row 10 holds a lone HURDLE_19 at off1.
		Style=17;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,54,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,1,64,4,trackOff,GD.ZERO);//hIH2		
		StyleObj[Style].addChars(4,2,55,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,3,56,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(2,3,66,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,4,57,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,5,58,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(2,5,65,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,6,59,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,7,60,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(4,8,61,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(0,9,62,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,10,HURDLE_19,4,off1,GD.ZERO);//REH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		
		
		// Row 5 is a full quartet: HURDLE_20/21 on column 0 and HURDLE_22/23 on column 4, with
		// partners at off1. Row 10 is the first place off2 is used, putting HURDLE_31 2 units
		// along z from HURDLE_30 on column 4. Row 6 stays empty.
		Style=18;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,54,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,1,64,4,trackOff,GD.ZERO);//hIH2		
		StyleObj[Style].addChars(4,2,55,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(4,3,HURDLE_18,4,GD.ZERO,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(0,4,44,4,GD.ZERO,GD.ZERO);//conIH2

		StyleObj[Style].addChars(4,4,47,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(0,5,HURDLE_20,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,5,HURDLE_21,4,off1,GD.ZERO);//Complete H1
		
		StyleObj[Style].addChars(4,5,HURDLE_22,4,GD.ZERO,GD.ZERO);//CONH
		StyleObj[Style].addChars(4,5,HURDLE_23,4,off1,GD.ZERO);//Complete CONH
				
		StyleObj[Style].addChars(0,7,60,4,GD.ZERO,GD.ZERO);//conIH2	
		
		StyleObj[Style].addChars(0,8,HURDLE_25,4,off1,GD.ZERO);//Complete LONGMH1
		StyleObj[Style].addChars(4,8,HURDLE_26,4,GD.ZERO,GD.ZERO);//Complete LONGMH1		
		StyleObj[Style].addChars(0,8,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1	
		StyleObj[Style].addChars(4,9,45,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(4,9,47,4,GD.ZERO,GD.ZERO);//Complete LONGMH1	
		
		StyleObj[Style].addChars(0,10,HURDLE_28,4,GD.ZERO,GD.ZERO);//CONH
		StyleObj[Style].addChars(4,10,HURDLE_30,4,GD.ZERO,GD.ZERO);//CONH
		
		StyleObj[Style].addChars(4,10,HURDLE_31,4,off2,GD.ZERO);
		
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		
		
		// Row 9 stacks HURDLE_28/29 and HURDLE_30/31 with off1. Style 18 uses these ids on row 10,
		// where only HURDLE_31 is offset, by off2. Rows 6 and 10 get nothing.
		Style=19;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,54,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,1,64,4,trackOff,GD.ZERO);//hIH2			
		StyleObj[Style].addChars(4,2,55,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,3,56,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(2,3,65,4,trackOff,GD.ZERO);//hIH2		
		StyleObj[Style].addChars(4,4,57,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(0,5,HURDLE_20,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(4,5,HURDLE_22,4,GD.ZERO,GD.ZERO);//CONH						
		
		StyleObj[Style].addChars(0,7,HURDLE_25,4,off1,GD.ZERO);//conIH2
	
		StyleObj[Style].addChars(4,7,HURDLE_26,4,GD.ZERO,GD.ZERO);//Complete LONGMH1		
		StyleObj[Style].addChars(0,8,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1	
		StyleObj[Style].addChars(4,8,HURDLE_18,4,GD.ZERO,GD.ZERO);//Complete LONGMH1	
		
		StyleObj[Style].addChars(0,9,HURDLE_28,4,GD.ZERO,GD.ZERO);//CONH
		StyleObj[Style].addChars(0,9,HURDLE_29,4,off1,GD.ZERO);//CONH
		
		StyleObj[Style].addChars(4,9,HURDLE_30,4,GD.ZERO,GD.ZERO);//CONH
		
		StyleObj[Style].addChars(4,9,HURDLE_31,4,off1,GD.ZERO);
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		

		


		// Rows 1 and 3 are off1 quartets (HURDLE_16 to 19, then 20 to 23). Row 9 adds HURDLE_35 at
		// off2 on column 4 beside HURDLE_33, and row 10 pairs literal 58 at off1 with trackOff
		// entry 64 on column 2.
		Style=20;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off1,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off1,GD.ZERO);//Compelte REH2
		
		StyleObj[Style].addChars(0,3,HURDLE_20,4,GD.ZERO,GD.ZERO);//REH1
		StyleObj[Style].addChars(0,3,HURDLE_21,4,off1,GD.ZERO);//Compelte REH1
		StyleObj[Style].addChars(4,3,HURDLE_22,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,3,HURDLE_23,4,off1,GD.ZERO);//Complete LMh1
		
		
		StyleObj[Style].addChars(0,5,54,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,6,55,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,7,56,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,8,57,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,9,HURDLE_32,4,GD.ZERO,GD.ZERO);//Complete CONH								
		StyleObj[Style].addChars(4,9,HURDLE_33,4,GD.ZERO,GD.ZERO);//Complete CONH						
		StyleObj[Style].addChars(4,9,HURDLE_35,4,off2,GD.ZERO);//track
		StyleObj[Style].addChars(4,10,58,4,off1,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(2,10,64,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		
		
		// First layout to use row 0 (52 at column 4, 53 at column 0). Row 1 stacks with off2
		// instead of off1. From row 2 on, several literals use off1/2.0f, which works out to
		// (0,0,2), the same shift as off2. Rows 3, 5 and 7 are off1 quartets, and rows 4 and 6
		// stay empty.
		Style=21;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(4,0,52,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,0,53,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off2,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off2,GD.ZERO);//Compelte REH2
		
		StyleObj[Style].addChars(4,2,42,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,2,43,4,off1/2.0f,GD.ZERO);//conIH2		
		
		

		StyleObj[Style].addChars(0,3,HURDLE_20,4,GD.ZERO,GD.ZERO);//REH1
		StyleObj[Style].addChars(0,3,HURDLE_21,4,off1,GD.ZERO);//Compelte REH1
		StyleObj[Style].addChars(4,3,HURDLE_23,4,off1,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,3,HURDLE_18,4,GD.ZERO,GD.ZERO);//Complete LMh1


		StyleObj[Style].addChars(0,5,HURDLE_28,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(0,5,HURDLE_29,4,off1,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(4,5,HURDLE_30,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,5,HURDLE_31,4,off1,GD.ZERO);//Complete LMh1
		
		StyleObj[Style].addChars(0,7,HURDLE_24,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(0,7,HURDLE_25,4,off1,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(4,7,HURDLE_26,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,7,HURDLE_27,4,off1,GD.ZERO);//Complete LMh1

		
		StyleObj[Style].addChars(4,8,51,4,off1/2.0f,GD.ZERO);//Complete CONH								
		StyleObj[Style].addChars(0,8,47,4,off1/2.0f,GD.ZERO);//Complete CONH								
		
		StyleObj[Style].addChars(0,9,HURDLE_32,4,GD.ZERO,GD.ZERO);//Complete CONH								
		StyleObj[Style].addChars(4,9,HURDLE_33,4,GD.ZERO,GD.ZERO);//Complete CONH						
		
		
		
		StyleObj[Style].addChars(4,10,48,4,off1/2.0f,GD.ZERO);//conIH2
		
		
		
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track



		// Row 4 holds four entries: 53 and HURDLE_18 (off2) on column 0, and 45 (off2) and
		// HURDLE_23 on column 4. Rows 7 and 8 place every element at off1/2.0f, and row 3 receives
		// nothing.
		Style=22;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(4,0,42,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,0,43,4,GD.ZERO,GD.ZERO);//conIH2

		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off2,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off2,GD.ZERO);//Compelte REH2

		

		StyleObj[Style].addChars(0,2,44,4,off1/2.0f,GD.ZERO);//conIH2
		
		
		
		StyleObj[Style].addChars(4,2,50,4,off1/2.0f,GD.ZERO);//conIH2		
		
		
		StyleObj[Style].addChars(0,4,53,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(4,4,45,4,off2,GD.ZERO);//CONH
		StyleObj[Style].addChars(4,4,HURDLE_23,4,GD.ZERO,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(0,4,HURDLE_18,4,off2,GD.ZERO);//conIH2		
		
		

		StyleObj[Style].addChars(4,5,EMPTYHDL,4,GD.ZERO,GD.ZERO);//SMh1
		StyleObj[Style].addChars(0,6,HURDLE_28,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,6,HURDLE_30,4,GD.ZERO,GD.ZERO);//LMh1
		
		StyleObj[Style].addChars(0,7,HURDLE_25,4,off1/2.0f,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,7,HURDLE_26,4,off1/2.0f,GD.ZERO);//LMh1

		StyleObj[Style].addChars(4,8,HURDLE_22,4,off1/2.0f,GD.ZERO);//LMh1
		StyleObj[Style].addChars(0,8,47,4,off1/2.0f,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(0,9,HURDLE_32,4,GD.ZERO,GD.ZERO);//Complete CONH								
		StyleObj[Style].addChars(4,9,HURDLE_33,4,GD.ZERO,GD.ZERO);//Complete CONH						
		StyleObj[Style].addChars(0,10,48,4,off1/2.0f,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track






		// Hurdle rows (1, 3, 5, 7, 9) alternate with rows of literals at off1/2.0f (2, 4, 6, 10).
		// Row 1 has only one element per column: HURDLE_17 at off1 on column 0 and HURDLE_18 at
		// GD.ZERO on column 4. Row 8 is empty.
		Style=23;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(4,0,52,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,0,53,4,GD.ZERO,GD.ZERO);//conIH2		
		
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off1,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		
		StyleObj[Style].addChars(0,2,44,4,off1/2.0f,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(4,2,49,4,off1/2.0f,GD.ZERO);//conIH2		
		
	
		

		StyleObj[Style].addChars(0,3,HURDLE_21,4,off1,GD.ZERO);//REH1		
		StyleObj[Style].addChars(4,3,HURDLE_22,4,GD.ZERO,GD.ZERO);//LMh1
		
		StyleObj[Style].addChars(4,4,45,4,off1/2.0f,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(0,4,50,4,off1/2.0f,GD.ZERO);//conIH2		
		
		StyleObj[Style].addChars(0,5,HURDLE_28,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,5,HURDLE_31,4,off1,GD.ZERO);//Complete LMh1		
		StyleObj[Style].addChars(0,6,46,4,off1/2.0f,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(4,6,51,4,off1/2.0f,GD.ZERO);//conIH2		
						
		StyleObj[Style].addChars(0,7,HURDLE_24,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,7,HURDLE_25,4,off1,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(4,7,HURDLE_26,4,GD.ZERO,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(4,7,HURDLE_27,4,off1,GD.ZERO);//Complete LMh1		
		
		StyleObj[Style].addChars(0,9,HURDLE_32,4,GD.ZERO,GD.ZERO);//Complete CONH	
		StyleObj[Style].addChars(0,9,HURDLE_34,4,off1,GD.ZERO);//Complete CONH	
		StyleObj[Style].addChars(0,10,48,4,off1/2.0f,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(4,10,49,4,off1/2.0f,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		
		

		// After the row 1 quartet, rows 2 to 10 carry the literals 54, 56 to 61 and 63, all at
		// GD.ZERO except 63 on row 3, which uses off1/2.0f. Literal 56 is added at column 0 on
		// both row 4 and row 5, and trackOff 64 sits on row 5.
		Style=24;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(4,0,52,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,0,53,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off1,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off1,GD.ZERO);//Compelte REH2
		StyleObj[Style].addChars(4,2,54,4,GD.ZERO,GD.ZERO);//CON horizontal		
		StyleObj[Style].addChars(4,3,63,4,off1/2.0f,GD.ZERO);//CON diagonal
		
		
		
		StyleObj[Style].addChars(0,4,56,4,GD.ZERO,GD.ZERO);//conV
		StyleObj[Style].addChars(0,5,56,4,GD.ZERO,GD.ZERO);//conV
		StyleObj[Style].addChars(2,5,64,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,6,57,4,GD.ZERO,GD.ZERO);//conV
		StyleObj[Style].addChars(4,7,58,4,GD.ZERO,GD.ZERO);//conV
		StyleObj[Style].addChars(0,8,59,4,GD.ZERO,GD.ZERO);//conV
		StyleObj[Style].addChars(4,9,60,4,GD.ZERO,GD.ZERO);//conV
		StyleObj[Style].addChars(0,10,61,4,GD.ZERO,GD.ZERO);//conV
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track


		// Every row from 0 to 10 is filled on both columns, with column 4 listed first. Column 4
		// holds an even id and column 0 the next odd id (44/45, 46/47, and so on, including 34/35
		// and EMPTYHDL/37). On even rows each column also gets a HURDLE partner at off2: even ids
		// 18 to 28 on column 4 and odd ids 19 to 29 on column 0. The block ends at row 10 with no
		// row 11 entry.
		Style=25;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(4,0,44,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,0,HURDLE_18,4,off2,GD.ZERO);//REH2
		StyleObj[Style].addChars(0,0,45,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,0,HURDLE_19,4,off2,GD.ZERO);//Complete REH2
			
		StyleObj[Style].addChars(4,1,46,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,1,47,4,GD.ZERO,GD.ZERO);//track
		
		StyleObj[Style].addChars(4,2,48,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,2,HURDLE_20,4,off2,GD.ZERO);//REH1
		StyleObj[Style].addChars(0,2,49,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,2,HURDLE_21,4,off2,GD.ZERO);//Complete REH1
		
		StyleObj[Style].addChars(4,3,50,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,3,51,4,GD.ZERO,GD.ZERO);//conIH2
		
		StyleObj[Style].addChars(4,4,52,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(4,4,HURDLE_22,4,off2,GD.ZERO);//LMh1
		StyleObj[Style].addChars(0,4,53,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(0,4,HURDLE_23,4,off2,GD.ZERO);//Complete LMh1
		
		StyleObj[Style].addChars(4,5,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,5,HURDLE_35,4,GD.ZERO,GD.ZERO);//track
		
		StyleObj[Style].addChars(4,6,EMPTYHDL,4,GD.ZERO,GD.ZERO);//track	
		StyleObj[Style].addChars(4,6,HURDLE_24,4,off2,GD.ZERO);//SHh1
		StyleObj[Style].addChars(0,6,37,4,GD.ZERO,GD.ZERO);// compelte SHh1
		StyleObj[Style].addChars(0,6,HURDLE_25,4,off2,GD.ZERO);//Complete SHh1
		
		StyleObj[Style].addChars(4,7,38,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,7,39,4,GD.ZERO,GD.ZERO);//track
		
		StyleObj[Style].addChars(4,8,40,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(4,8,HURDLE_26,4,off2,GD.ZERO);//CONH
		StyleObj[Style].addChars(0,8,41,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(0,8,HURDLE_27,4,off2,GD.ZERO);//Complete CONH
		
		StyleObj[Style].addChars(4,9,42,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,9,43,4,GD.ZERO,GD.ZERO);//track
		
		StyleObj[Style].addChars(4,10,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1		
		StyleObj[Style].addChars(4,10,HURDLE_28,4,off2,GD.ZERO);//LMh1		
		StyleObj[Style].addChars(0,10,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(0,10,HURDLE_29,4,off2,GD.ZERO);//Complete LMh1



		// Odd rows 1 to 9 are off1 quartets of HURDLE ids. Even rows 2 to 10 each pair an even
		// literal at column 4 with the next odd one at column 0, both at off1/2.0f: 44/45, 46/47,
		// 48/49, 50/51 and 52/53. Row 0 holds 54 at column 4 and trackOff 64 at column 2.
		Style=26;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(4,0,54,4,GD.ZERO,GD.ZERO);//CON horizontal
		StyleObj[Style].addChars(2,0,64,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off1,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off1,GD.ZERO);//Compelte REH2
		
		StyleObj[Style].addChars(4,2,44,4,off1/2.0f,GD.ZERO);
		StyleObj[Style].addChars(0,2,45,4,off1/2.0f,GD.ZERO);
		
		StyleObj[Style].addChars(0,3,HURDLE_20,4,GD.ZERO,GD.ZERO);//REH1
		StyleObj[Style].addChars(0,3,HURDLE_21,4,off1,GD.ZERO);//Compelte REH1
		StyleObj[Style].addChars(4,3,HURDLE_22,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,3,HURDLE_23,4,off1,GD.ZERO);//Complete LMh1
		
		StyleObj[Style].addChars(4,4,46,4,off1/2.0f,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,4,47,4,off1/2.0f,GD.ZERO);//conIH2		

		StyleObj[Style].addChars(0,5,HURDLE_24,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,5,HURDLE_25,4,off1,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(4,5,HURDLE_26,4,GD.ZERO,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(4,5,HURDLE_34,4,off1,GD.ZERO);//Complete LMh1
		
		StyleObj[Style].addChars(4,6,48,4,off1/2.0f,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,6,49,4,off1/2.0f,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(0,7,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,7,HURDLE_27,4,off1,GD.ZERO);//Complete LMh1		
		StyleObj[Style].addChars(4,7,HURDLE_28,4,GD.ZERO,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(4,7,HURDLE_29,4,off1,GD.ZERO);//Complete LMh1
		
		StyleObj[Style].addChars(4,8,50,4,off1/2.0f,GD.ZERO);//track
		StyleObj[Style].addChars(0,8,51,4,off1/2.0f,GD.ZERO);//Complete LMh1
		
		StyleObj[Style].addChars(0,9,HURDLE_30,4,GD.ZERO,GD.ZERO);//SHh1		
		StyleObj[Style].addChars(0,9,HURDLE_31,4,off1,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(4,9,HURDLE_32,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(4,9,HURDLE_33,4,off1,GD.ZERO);//Complete CONH		
		
		StyleObj[Style].addChars(4,10,52,4,off1/2.0f,GD.ZERO);//LMh1
		StyleObj[Style].addChars(0,10,53,4,off1/2.0f,GD.ZERO);//Complete LONGMH1	
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track
		


		// Uses GD.ZERO for every entry and no trackOff. Literals 46 and 53 to 62 move between
		// columns, with HURDLE_20 and HURDLE_23 mixed in. The pairs 42/43 and HURDLE_16/17 sit on
		// rows 9 and 10, with column 4 listed first.
		Style=27;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(0,0,54,4,GD.ZERO,GD.ZERO);//CON horizontal
		StyleObj[Style].addChars(4,1,46,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(0,1,55,4,GD.ZERO,GD.ZERO);//Complete H1
		
		StyleObj[Style].addChars(4,2,HURDLE_20,4,GD.ZERO,GD.ZERO);//REH1
		StyleObj[Style].addChars(0,2,56,4,GD.ZERO,GD.ZERO);//Complete H1

		StyleObj[Style].addChars(4,3,57,4,GD.ZERO,GD.ZERO);//Complte LMh1	
		StyleObj[Style].addChars(4,4,58,4,GD.ZERO,GD.ZERO);//Complte LMh1
		StyleObj[Style].addChars(0,4,53,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(4,5,59,4,GD.ZERO,GD.ZERO);//smallH1
		
		StyleObj[Style].addChars(0,5,HURDLE_23,4,GD.ZERO,GD.ZERO);//LMh1
		
		StyleObj[Style].addChars(0,6,60,4,GD.ZERO,GD.ZERO);//Complete LMh1			
		StyleObj[Style].addChars(4,7,61,4,GD.ZERO,GD.ZERO);//Complete LMh1	
		StyleObj[Style].addChars(4,8,62,4,GD.ZERO,GD.ZERO);//Complete LMh1		
		
		StyleObj[Style].addChars(4,9,42,4,GD.ZERO,GD.ZERO);//track	
		StyleObj[Style].addChars(0,9,43,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,10,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1		
		StyleObj[Style].addChars(0,10,HURDLE_17,4,GD.ZERO,GD.ZERO);//Complete H1		
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track


		// Close to style 26, but rows 3, 5, 7 and 9 are stacked with off2 rather than off1, while
		// row 1 keeps off1. Row 6 places 47 and 48 at GD.ZERO, and trackOff entries 64, 65 and 66
		// sit on rows 4, 8 and 10.
		Style=28;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(4,0,54,4,GD.ZERO,GD.ZERO);//CON horizontal

		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off1,GD.ZERO);//Complete H1
		
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off1,GD.ZERO);//Compelte REH2
		
		StyleObj[Style].addChars(4,2,45,4,off1/2.0f,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(0,2,46,4,off1/2.0f,GD.ZERO);//conIH2	
		
		StyleObj[Style].addChars(0,3,HURDLE_20,4,GD.ZERO,GD.ZERO);//REH1
		StyleObj[Style].addChars(0,3,HURDLE_21,4,off2,GD.ZERO);//Compelte REH1
		
		StyleObj[Style].addChars(4,3,HURDLE_22,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,3,HURDLE_23,4,off2,GD.ZERO);//Complete LMh1
		
		StyleObj[Style].addChars(0,4,56,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(2,4,64,4,trackOff,GD.ZERO);//hIH2
		
 
		StyleObj[Style].addChars(0,5,HURDLE_24,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(0,5,HURDLE_25,4,off2,GD.ZERO);//Complete LMh1
		
		StyleObj[Style].addChars(4,5,HURDLE_26,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,5,HURDLE_34,4,off2,GD.ZERO);//Complete LMh1
		
		StyleObj[Style].addChars(4,6,47,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,6,48,4,GD.ZERO,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(0,7,HURDLE_34,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,7,HURDLE_27,4,off2,GD.ZERO);//Complete LMh1		
		StyleObj[Style].addChars(4,7,HURDLE_28,4,GD.ZERO,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(4,7,HURDLE_29,4,off2,GD.ZERO);//Complete LMh1		
		
		StyleObj[Style].addChars(0,8,58,4,GD.ZERO,GD.ZERO);//track
		
		
		StyleObj[Style].addChars(2,8,65,4,trackOff,GD.ZERO);//hIH2			
		StyleObj[Style].addChars(0,9,HURDLE_30,4,GD.ZERO,GD.ZERO);//SHh1		
		StyleObj[Style].addChars(0,9,HURDLE_31,4,off2,GD.ZERO);//conIH2		
		StyleObj[Style].addChars(4,9,HURDLE_32,4,GD.ZERO,GD.ZERO);//conIH2	
		StyleObj[Style].addChars(4,9,HURDLE_33,4,off2,GD.ZERO);//Complete CONH		
		
		StyleObj[Style].addChars(4,10,59,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,10,66,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track




		// Row 1 has HURDLE_35 at off1 on column 0 with no GD.ZERO partner, 55 on column 4 and
		// trackOff 64, and row 2 is empty. Rows 3 to 10 carry the literals 42 and 56 to 63 at
		// GD.ZERO, with HURDLE_17 and HURDLE_19 on rows 4 and 6 and trackOff 65 on row 7.
		Style=29;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(4,0,54,4,GD.ZERO,GD.ZERO);//CON horizontal

		StyleObj[Style].addChars(0,1,HURDLE_35,4,off1,GD.ZERO);//track	
		StyleObj[Style].addChars(4,1,55,4,GD.ZERO,GD.ZERO);//CON horizontal
		StyleObj[Style].addChars(2,1,64,4,trackOff,GD.ZERO);//hIH2

		
		StyleObj[Style].addChars(0,3,56,4,GD.ZERO,GD.ZERO);//track
		
		StyleObj[Style].addChars(0,4,63,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,4,HURDLE_17,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(4,5,57,4,GD.ZERO,GD.ZERO);//track		
		StyleObj[Style].addChars(4,6,58,4,GD.ZERO,GD.ZERO);//track		
		StyleObj[Style].addChars(0,6,HURDLE_19,4,GD.ZERO,GD.ZERO);//track
		
		StyleObj[Style].addChars(0,7,59,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(2,7,65,4,trackOff,GD.ZERO);//hIH2		
		StyleObj[Style].addChars(4,8,60,4,GD.ZERO,GD.ZERO);//track
		
		StyleObj[Style].addChars(0,9,42,4,GD.ZERO,GD.ZERO);//track	
		StyleObj[Style].addChars(4,9,61,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,10,62,4,GD.ZERO,GD.ZERO);//conIH2			
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track

		
		
		// Last layout in the table. Row 5 is the only place EMPTYHDL gets an offset other than
		// GD.ZERO (off1). Rows 2 and 6 to 10 place their elements at off1/2.0f, and row 7 also
		// carries trackOff 64 at column 2.
		Style=30;
		StyleObj[Style].setStyleName(1);
		StyleObj[Style].addChars(4,0,52,4,GD.ZERO,GD.ZERO);//conIH2
		StyleObj[Style].addChars(0,0,53,4,GD.ZERO,GD.ZERO);//track
		StyleObj[Style].addChars(0,1,HURDLE_16,4,GD.ZERO,GD.ZERO);//smallH1
		StyleObj[Style].addChars(0,1,HURDLE_17,4,off1,GD.ZERO);//Complete H1
		StyleObj[Style].addChars(4,1,HURDLE_18,4,GD.ZERO,GD.ZERO);//REH2
		StyleObj[Style].addChars(4,1,HURDLE_19,4,off1,GD.ZERO);//Compelte REH2
		StyleObj[Style].addChars(0,2,HURDLE_20,4,off1/2.0f,GD.ZERO);//REH1
		StyleObj[Style].addChars(4,2,HURDLE_22,4,off1/2.0f,GD.ZERO);//LMh1
		StyleObj[Style].addChars(0,3,HURDLE_28,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,3,HURDLE_30,4,GD.ZERO,GD.ZERO);//LMh1

		StyleObj[Style].addChars(0,4,HURDLE_24,4,GD.ZERO,GD.ZERO);//LMh1
		StyleObj[Style].addChars(4,4,HURDLE_27,4,off1,GD.ZERO);//Complete LMh1
		StyleObj[Style].addChars(0,5,EMPTYHDL,4,off1,GD.ZERO);//SMh1
		StyleObj[Style].addChars(4,5,HURDLE_33,4,GD.ZERO,GD.ZERO);//Complete CONH
		

		
		StyleObj[Style].addChars(0,6,48,4,off1/2.0f,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,7,54,4,off1/2.0f,GD.ZERO);//conIH2
		StyleObj[Style].addChars(2,7,64,4,trackOff,GD.ZERO);//hIH2
		StyleObj[Style].addChars(4,8,45,4,off1/2.0f,GD.ZERO);//conIH2
		
		StyleObj[Style].addChars(0,9,46,4,off1/2.0f,GD.ZERO);//conIH2
		StyleObj[Style].addChars(4,10,47,4,off1/2.0f,GD.ZERO);//conIH2		 
		StyleObj[Style].addChars(2,11,0,4,GD.ZERO,GD.ZERO);//track



	}
	

	
	
		
	

}
