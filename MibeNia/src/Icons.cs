/*
 * Builds the bitmaps and image lists that the user interface draws device and status icons from,
 * and supplies the drawing helpers used to build them. Init must run once before the image lists
 * are read, because they stay null until then. Init first replaces Error with a copy drawn on the
 * control colour, then fills three standard lists from Error and Alarm. The device list is built
 * by ImageListIxrilorDevs from embedded resources, which ResizeImage scales to 32x32 and
 * MakeAlarmed marks. GetIndex maps a configured device's product and connection state to a
 * position in that list.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace MibeNia
{
    public static class Icons
    {
      /// <summary>
      /// Init replaces this with a version drawn on the control colour, so code that reads it
      /// before Init gets the plain icon bitmap.
      /// </summary>
      public static Bitmap Error = System.Drawing.SystemIcons.Error.ToBitmap();
      public static Bitmap Error16x16 = new Icon(System.Drawing.SystemIcons.Error, 8, 8).ToBitmap();
      /// <summary>
      /// MakeAlarmed overlays this exclamation bitmap on device icons; being a static field
      /// initializer, it is ready before Init builds the device list.
      /// </summary>
      public static Bitmap Alarm = System.Drawing.SystemIcons.Exclamation.ToBitmap();
      
      public static ImageListIxrilorDevs ilIxrilorDevs;
      public static ImageList ilStandard32x32, ilStandard24x24, ilStandard16x16;
      
      /// <summary>
      /// The list is laid out as index 0 disconnected and 1 connected, then one block of four per
      /// device from index 2: disconnected, device picture, device picture with alarm overlay, and
      /// disconnected again. The index constants and GetIndex depend on this exact order of Add
      /// calls.
      /// </summary>
      public class ImageListIxrilorDevs
      {
          public const int ilIxrilorDevsIconFirst = 2;
          public const int ilIxrilorDevsIconsPerDev = 4;

          /// <summary>
          /// The blocks start at DPY351 2, CB280 6, CB480 10 and CBI60 14. A new device set needs a
          /// constant here and a call in the constructor, both in the same order.
          /// </summary>
          public const int indexDPY351 = ilIxrilorDevsIconFirst;
          public const int indexCB280 = ilIxrilorDevsIconFirst + ilIxrilorDevsIconsPerDev;
          public const int indexCB480 = ilIxrilorDevsIconFirst + 2*ilIxrilorDevsIconsPerDev;
          public const int indexCBI60 = ilIxrilorDevsIconFirst + 3 * ilIxrilorDevsIconsPerDev;

          /// <summary>
          /// These are offsets inside a block and match the +1 and +2 that GetIndex adds.
          /// </summary>
          public const int indexDeltaConnected = 1;
          public const int indexDeltaAlarm = 2;

          public ImageList il;

          public ImageListIxrilorDevs()
          {
              il = new ImageList();
              il.ColorDepth = ColorDepth.Depth8Bit;
              il.ImageSize = new Size(32, 32);
              il.TransparentColor = Color.Transparent;

              il.Images.Add(global::MibeNia.Properties.Resources.icon_disconnected_32x32_fs8);
              il.Images.Add(global::MibeNia.Properties.Resources.icon_connected_32x32_fs8);
              AddDeviceIconSet(global::MibeNia.Properties.Resources.icon_DPY351_256x256_fs8);
              AddDeviceIconSet(global::MibeNia.Properties.Resources.icon_CB280_256x256_fs8);
              AddDeviceIconSet(global::MibeNia.Properties.Resources.icon_CB480_256x256_fs8);
              AddDeviceIconSet(global::MibeNia.Properties.Resources.icon_CBI6012A_256x256_fs8);
          }

          void AddDeviceIconSet(Bitmap bmp)
          {
              il.Images.Add(global::MibeNia.Properties.Resources.icon_disconnected_32x32_fs8);
              // Offset 1 of the block holds the 256x256 resource scaled to 32x32 before it enters
              // the list.
              il.Images.Add(Icons.ResizeImage(bmp, 32, 32));
              // Offset 2 holds a second resized copy, with the alarm sign drawn in its lower right
              // quarter.
              il.Images.Add(Icons.MakeAlarmed(Icons.ResizeImage(bmp, 32, 32)));
              il.Images.Add(global::MibeNia.Properties.Resources.icon_disconnected_32x32_fs8);
          }

          /// <summary>
          /// Returns the index of the device icon. 2, 6, 10 or 14 per device, +1 when connected, +2 when alarmed
          /// </summary>
          public int GetIndex(NordeTiaCfg.Device dev)
          {
              int retindex = 0; // default (0) is the no connection icon.
              // The product tests run in this order and the first match wins. A product that
              // matches none keeps base 0, so it gets 0 when disconnected and 1 when connected
              // without an alarm.
              if (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)))
              { retindex = indexCB280; }
              else if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)))
              { retindex = indexCB480; }
              else if (Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)))
              { retindex = indexCBI60; }
              else if (PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device) == Params.POWERDEVICE_DPY351)
              { retindex = indexDPY351; }

              // This index alone signals that its connected, no signaling of an alarm
              if (dev.device.connected)
              {
                  // A connected CB480 gives 10 + 1 = 11, or 12 when alarmed; disconnected, it
                  // gives 10.
                  if (dev.device.Alarmed)
                  {
                      return retindex + 2;
                  }
                  else
                  {
                      return retindex + 1;
                  }
              }
              else
              {
                  return retindex;
              }
          }
      }

      public static void Init()
      {
          // This runs before the lists are filled, so entry 0 of every standard list is scaled
          // from this background-filled version.
          Error = IconToBitmapWithBackground(System.Drawing.SystemIcons.Error, SystemColors.Control);

          ilIxrilorDevs = new ImageListIxrilorDevs();

          // Each standard list holds the same two entries, 0 for error and 1 for alarm, scaled to
          // that list's image size.
          ilStandard32x32 = new ImageList();
          ilStandard32x32.ColorDepth = ColorDepth.Depth8Bit;
          ilStandard32x32.ImageSize = new Size(32, 32);
          ilStandard32x32.TransparentColor = Color.Transparent;

          ilStandard32x32.Images.Add((Image)ResizeImage(Error, 32, 32));
          ilStandard32x32.Images.Add((Image)ResizeImage(Alarm, 32, 32));

          ilStandard24x24 = new ImageList();
          ilStandard24x24.ColorDepth = ColorDepth.Depth8Bit;
          ilStandard24x24.ImageSize = new Size(24, 24);
          ilStandard24x24.TransparentColor = Color.Transparent;

          ilStandard24x24.Images.Add((Image)ResizeImage(Error, 24, 24));
          ilStandard24x24.Images.Add((Image)ResizeImage(Alarm, 24, 24));

          ilStandard16x16 = new ImageList();
          ilStandard16x16.ColorDepth = ColorDepth.Depth8Bit;
          ilStandard16x16.ImageSize = new Size(16, 16);
          ilStandard16x16.TransparentColor = Color.Transparent;

          ilStandard16x16.Images.Add((Image)ResizeImage(Error, 16, 16));
          ilStandard16x16.Images.Add((Image)ResizeImage(Alarm, 16, 16));
      }

      /// <summary>
      /// Returns a new bitmap the size of the icon, with the background painted under it so the
      /// icon's transparent pixels take that colour. The caller owns the result; the intermediate
      /// bitmap and the Graphics are disposed here.
      /// </summary>
      private static Bitmap IconToBitmapWithBackground(Icon icon, Color background)
      {
          Image myimage = icon.ToBitmap();

          Bitmap bmp;
          Graphics g;

          bmp = new Bitmap(icon.Size.Width, icon.Size.Height);
          g = Graphics.FromImage(bmp);
          g.Clear(background);

          g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
          g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;

          g.DrawImage(myimage, Point.Empty);
          g.Dispose();
          myimage.Dispose();

          return bmp;
      }

      /// <summary>
      /// Returns a new width by height bitmap. The whole source is stretched to fill it, so the
      /// aspect ratio is not kept.
      /// </summary>
      public static Bitmap ResizeImage(Image image, int width, int height)
      {
          var destRect = new Rectangle(0, 0, width, height);
          var destImage = new Bitmap(width, height);

          // Mono's libgdiplus gives bitmaps made in memory 0 dpi, which SetResolution refuses.
          if (image.HorizontalResolution > 0)
              destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

          using (var graphics = Graphics.FromImage(destImage))
          {
              // SourceCopy writes the source pixels, alpha included, instead of blending them over
              // the empty destination.
              graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
              graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
              graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
              graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
              graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

              using (var wrapMode = new ImageAttributes ())
              {
                  // Mirroring the source past its edges stops the high-quality filters from
                  // sampling transparent pixels outside the image, which would show as a faint
                  // frame.
                  wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                  graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
              }
          }

          return destImage;
      }

      public static Bitmap ResizeImage(Image image, Control ctrl)
      {
          return ResizeImage(image, ctrl.Width, ctrl.Height);
      }

      /// <summary>
      /// Returns a copy of bmp at 40% opacity over the ButtonFace colour. Matrix33 scales alpha by
      /// 0.4, and the copy is cleared to ButtonFace before the original is drawn onto it.
      /// </summary>
      public static Bitmap MakeDisabled(Bitmap bmp)
      {
          Bitmap UseThis = new Bitmap(bmp);
          Graphics G = Graphics.FromImage(UseThis);
          ImageAttributes a = new ImageAttributes();
          ColorMatrix cm = new ColorMatrix();
          cm.Matrix33 = (float).4;
          a.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

          G.Clear(Color.FromKnownColor(KnownColor.ButtonFace));
          G.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, a);
          G.Dispose();
          a.Dispose();
          return UseThis;
      }

      public static Bitmap MakeAlarmed(Bitmap bmp)
      {
          Bitmap UseThis = new Bitmap(bmp);
          Graphics G = Graphics.FromImage(UseThis);

          // For a 32x32 bitmap the target rectangle is (16, 16, 16, 16), the lower right quarter,
          // and Alarm is scaled down into it.
          G.DrawImage(Alarm, new Rectangle(bmp.Width / 2, bmp.Height / 2, bmp.Width / 2, bmp.Height / 2), 0, 0, Alarm.Width, Alarm.Height, GraphicsUnit.Pixel);
          G.Dispose();
          return UseThis;
      }

      /// <summary>
      /// An x or y of -1 centres the text on that axis within a w by h area. With both set, the
      /// text is drawn at that point with no layout box.
      /// </summary>
      public static void PaintString(Graphics g, string text, Font font, Brush brush, int w, int h, int x = -1, int y = -1)
      {
          if (x == -1 || y == -1)
          {
              StringFormat strF = new StringFormat();
              if (x == -1)
              {
                  strF.Alignment = StringAlignment.Center;
                  x = 0;
              }

              if (y == -1)
              {
                  strF.LineAlignment = StringAlignment.Center;
                  y = 0;
              }

              // The box runs from y to the bottom: y 10 and h 32 give a box 22 pixels tall. It
              // always starts at 0, so when only y is -1 the text begins at the left edge.
              g.DrawString(text, font, brush, new RectangleF(0, y, w, h - y), strF);
          }
          else
          {
              g.DrawString(text, font, brush, x, y);
          }
      }

      public static void PaintString(Image img, string text, Font font, Brush brush, int x = -1, int y = -1)
      {
          // Graphics.FromImage throws for images with an indexed pixel format, so img must use a
          // non-indexed one.
          Graphics g = Graphics.FromImage(img);
          PaintString(g, text, font, brush, img.Width, img.Height, x, y);
          g.Dispose();

      }
    }
}
