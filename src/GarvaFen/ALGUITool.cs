/*
 * Places a child rectangle inside a parent rectangle. Width and height come from length styles
 * resolved against the parent's size. The anchor setting picks one of nine corner, edge or center
 * alignments, and x and y are then added as a further offset. The result is in the parent's local
 * space, with y growing downward from the top.
 */
using UnityEngine;

using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace GarvaFen {

	public class ALGUIWndPositionStyle {
		public ALGUIWndPositionSetting	wndRectRefPositionType;			
		public float x;	
		public float y;
		public ALGUILengthStyle width;
		public ALGUILengthStyle height;

		public ALGUIWndPositionStyle ()
		{
			wndRectRefPositionType		= ALGUIWndPositionSetting.LEFT_TOP;
			x = 0.0f;
			y = 0.0f;
			width						= new ALGUILengthStyle ();
			height						= new ALGUILengthStyle ();
		}
		/// <summary>
		/// Builds its own width and height style objects rather than sharing the source's
		/// references, so changing the copy's sizes leaves the source untouched.
		/// </summary>
		public ALGUIWndPositionStyle ( ALGUIWndPositionStyle _src )
		{
			wndRectRefPositionType		= _src.wndRectRefPositionType;
			x							= _src.x;
			y							= _src.y;
			width						= new ALGUILengthStyle (_src.width);
			height						= new ALGUILengthStyle (_src.height);
		}
		/// <summary>
		/// Overwrites only a dimension whose length type is NUM; any other length type keeps being
		/// resolved from the parent size.
		/// </summary>
		public void	setSize ( float _width, float _height )
		{
			if ( width.lengthType == ALGUILengthType.NUM )
				width.num = _width;

			if ( height.lengthType == ALGUILengthType.NUM )
				height.num = _height;
		}
		/// <summary>
		/// The parent's own x and y are never added, so the rect is relative to the parent's
		/// origin. Example: parent 800x600, resolved size 200x100, MID_MID, x=10, y=0 gives offset
		/// (300, 250) and rect (310, 250, 200, 100).
		/// </summary>
		public Rect		ALGUIGetNewRect ( Rect _parentRect )
		{
			float				fWidth		= width.getLength ( _parentRect.width );
			float				fHeight		= height.getLength ( _parentRect.height );
			Vector2				offset		= new Vector2 ( 0.0f, 0.0f );


			// A setting that matches no branch keeps the zero offset, which places it like
			// LEFT_TOP.
			if ( wndRectRefPositionType == ALGUIWndPositionSetting.LEFT_TOP ) {

				offset					= new Vector2 ( 0.0f, 0.0f ); 
			}
			else if ( wndRectRefPositionType == ALGUIWndPositionSetting.LEFT_MID ) {

				// If the child is taller than the parent, fY goes negative and the child overhangs
				// both edges equally.
				float					fY		= (_parentRect.height - fHeight) / 2.0f;

				offset					= new Vector2 ( 0.0f, fY ); 
			}
			else if ( wndRectRefPositionType == ALGUIWndPositionSetting.LEFT_BOTTOM ) {

				float					fY		= _parentRect.height - fHeight;

				offset					= new Vector2 ( 0.0f, fY ); 
			}
			else if ( wndRectRefPositionType == ALGUIWndPositionSetting.MID_TOP ) {

				float					fX		= ( _parentRect.width - fWidth ) / 2.0f;

				offset					= new Vector2 ( fX, 0.0f );
			}
			else if ( wndRectRefPositionType == ALGUIWndPositionSetting.MID_MID ) {

				float					fX		= ( _parentRect.width - fWidth ) / 2.0f;
				float					fY		= (_parentRect.height - fHeight) / 2.0f;

				offset					= new Vector2 ( fX, fY );
			}
			else if ( wndRectRefPositionType == ALGUIWndPositionSetting.MID_BOTTOM ) {

				float					fX		= ( _parentRect.width - fWidth ) / 2.0f;
				float					fY		= _parentRect.height - fHeight;

				offset					= new Vector2 ( fX, fY );
			}
			else if ( wndRectRefPositionType == ALGUIWndPositionSetting.RIGHT_TOP ) {

				float					fX		= _parentRect.width - fWidth;
				
				offset					= new Vector2 ( fX, 0.0f );
			}
			else if ( wndRectRefPositionType == ALGUIWndPositionSetting.RIGHT_MID ) {

				float					fX		= _parentRect.width - fWidth;
				float					fY		= (_parentRect.height - fHeight) / 2.0f;

				offset					= new Vector2 ( fX, fY );
			}
			else if ( wndRectRefPositionType == ALGUIWndPositionSetting.RIGHT_BOTTOM ) {

				float					fX		= _parentRect.width - fWidth;
				float					fY		= _parentRect.height - fHeight;

				offset					= new Vector2 ( fX, fY );
			}

			Rect				newRect		= new Rect ( offset.x + x, offset.y + y, fWidth, fHeight );

			return newRect;
		}
	}
}
