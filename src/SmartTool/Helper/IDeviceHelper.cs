/*
 * Declares camera display, camera permission checking and height retrieval with a unit-selecting
 * flag.
 */
using System;

namespace SmartTool.Helper
{
   public interface IDeviceHelper
    {
        void ShowCamera();
        double GetHeight(bool isCMunit);
        Boolean CameraPermission();
    }
}
