using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Common.Camera
{
	/// <summary>
	/// Represents a camera remembered.
	/// </summary>
	public class RememberedCamera
	{
		/// <summary>
		/// Grid position and streaming choice for one camera, kept so the multi-view window can
		/// place it again.
		/// </summary>
		private Identity identity;
		private int col;
		private int row;
		/// <summary>
		/// Defaults to true, so a camera made with the parameterless constructor streams when
		/// shown.
		/// </summary>
		private bool enableStreaming = true;

		/// <summary>
		/// Create a remembered camera instance.
		/// </summary>
		public RememberedCamera()
		{

		}

		/// <summary>
		/// Create a remembered camera to use for tests.
		/// </summary>
		/// <param name="identity">The identity.</param>
		/// <param name="column">The zero-based column for this camera in the multi-view window.</param>
		/// <param name="row">The zero-based row for this camera in the multi-view window.</param>
		/// <param name="streaming">True for streaming required.</param>
		public RememberedCamera(Identity identity, int column, int row, bool streaming)
		{
			this.identity = identity;
			this.col = column;
			this.row = row;
			// Goes through the property, which writes the same field as the other assignments.
			this.EnableStreaming = streaming;
		}

		/// <summary>
		/// Get/set identity.
		/// </summary>
		public Identity Identity
		{
			get { return identity; }
			set { identity = value; }
		}

		/// <summary>
		/// Get/set column.
		/// </summary>
		public int Column
		{
			get { return col; }
			set { col = value; }
		}

		/// <summary>
		/// Get/set row.
		/// </summary>
		public int Row
		{
			get { return row; }
			set { row = value; }
		}

		/// <summary>
		/// True to enable streaming when the camera is displayed in the view.
		/// </summary>
		public bool EnableStreaming
		{
			get { return enableStreaming; }
			set { enableStreaming = value; }
		}
	}
}
