/*
 * Decides whether this process is the first copy of an app and, if not, wakes the first copy. The
 * constructor tries to create and own a named mutex, and its result sets IsFirstInstance. The
 * first copy must call StoreCallbackHandle so its window handle is in the shared file. Later
 * copies call InformFirstInstance, which reads that handle and sends WM_RESTORE_APP to it.
 */
using System;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;

namespace AnyUtilsLib
{
   public class InstanceException : Exception
   {
      public InstanceException ( string methodName )
         : base ( "Method " + methodName + " is not allowed in this instance." )
      {
      }
   }

   public class SingleApp
   {
      public const uint WM_RESTORE_APP = 0x9195u;

      public bool IsFirstInstance
      {
         get { return mutexOk; }
      }

      public SingleApp ( string uniqueName, string storeFilename )
      {
         // mutexOk is true only when this call created the named mutex; a later process using the
         // same name gets false.
         mutex = new Mutex(true, uniqueName, out mutexOk );
         this.storeFilename = storeFilename;
      }

      public void StoreCallbackHandle ( IntPtr callbackHandle )
      {
         if ( !IsFirstInstance )
         {
            throw new InstanceException("StoreCallbackHandle()");
         }
         StreamWriter file = File.CreateText(storeFilename);
         // The handle is written as a 32-bit decimal string, which InformFirstInstance parses back
         // with Int32.TryParse.
         file.Write(callbackHandle.ToInt32());
         file.Close();
      }

      public void InformFirstInstance ()
      {
         if ( IsFirstInstance )
         {
            throw new InstanceException("InformFirstInstance()");
         }
         // read; until the first copy has written its handle there is nothing to signal
         if ( !File.Exists(storeFilename) )
         {
            return;
         }
         StreamReader file = File.OpenText(storeFilename);
         string callbackIntString = file.ReadLine();
         file.Close();
         int callbackInt;
         // A missing or non-numeric first line, including an empty file where ReadLine returns
         // null, fails to parse, so nothing is sent.
         if ( !Int32.TryParse(callbackIntString, out callbackInt) )
         {
            return;
         }
         IntPtr callbackHandle = new IntPtr(callbackInt);
         HandleRef callbackHandleRef = new HandleRef(null, callbackHandle);
         // SendMessage waits until the target window has handled the message.
         SendMessage(callbackHandleRef, WM_RESTORE_APP, new IntPtr(0), new IntPtr(0));
      }

      [DllImport(@"user32.dll", CharSet = CharSet.Auto)]
      private static extern IntPtr SendMessage ( HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam );

      private Mutex mutex;
      private string storeFilename;

      private readonly bool mutexOk;
   }
}
