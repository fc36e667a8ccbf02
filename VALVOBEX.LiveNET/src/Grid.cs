/*
 * Forwards grid get, set and validity calls to the native grid object, each only after the camera
 * reports Connected. Otherwise it throws CameraNotConnectedException and forwards nothing.
 */
namespace VALVOBEX.LiveNET
{
   public class Grid
   {
      private readonly LiveWrapper.Grid _grid;
      private readonly LiveCamera _camera;

      internal Grid(LiveWrapper.Grid grid, LiveCamera camera)
      {
         _grid = grid;
         _camera = camera;
      }

      public void Set(int columns, int rows, byte[] grid)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _grid.Set(columns, rows, grid);
      }

      public bool IsValid()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         return _grid.IsValid();
      }

      /// <summary>
      /// columns and rows are passed by reference to the native call, which can update them
      /// alongside the returned bytes.
      /// </summary>
      public byte[] Get(ref int columns, ref int rows)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         return _grid.Get(ref columns, ref rows);
      }
   }
}
