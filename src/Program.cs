/*
 * Starts the main form only if this process creates the named mutex. A second launch finds it
 * already created, shows a message box and exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ComponentFactory.Krypton.Toolkit;
namespace ixtalio
{
	static class Program
	{
		/// <summary>
		/// 해당 애플리케이션의 주 진입점입니다.
		/// </summary>
		[STAThread]
		static void Main() {
			bool boolIsNew;

			Mutex mutexInstanceRunCheck = new Mutex(true, "__CYTEVIO_IXTALIO_MUTEX__", out boolIsNew);

			if (boolIsNew) {

				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new MainForm());

				// Runs only after Application.Run returns, when the main form has closed.
				mutexInstanceRunCheck.ReleaseMutex();
			} else {

				MessageBox.Show("이미 프로그램이 실행중입니다.");
			}

		}
	}
}
