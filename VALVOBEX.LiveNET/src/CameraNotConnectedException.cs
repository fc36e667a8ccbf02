/*
 * Exception the measurement wrappers throw when a call needs a connected camera.
 */
using System;

namespace VALVOBEX.LiveNET
{
   public class CameraNotConnectedException : Exception
   {
      public CameraNotConnectedException() :
         base("Not connected to camera")
      {
      }
   }
}
