/*
 * Forwards messages and exception reports to delegates run through a WPF Dispatcher, so callers on
 * other threads reach code bound to that dispatcher's thread. Each call is a synchronous Invoke
 * that blocks until the delegate returns. If the dispatcher or the matching delegate is unset, the
 * call does nothing, and HandleException returns false.
 */
using System;
using System.Windows.Threading;
using Cylarel.Licensing.Common;

namespace Cylarel.Obfuscator {
	public class DispatchMessenger : IMessenger {
		private Dispatcher _dispatcher;
		private HandleExceptionDelegate _handleExceptionDelegate;
		private MessageDelegate _messageDelegate;
		private ParametrizedMessageDelegate _parametrizedMessageDelegate;

		public Dispatcher Dispatcher {
			get {
				return _dispatcher;
			}
			set {
				_dispatcher = value;
			}
		}

		public HandleExceptionDelegate HandleExceptionDelegate {
			get {
				return _handleExceptionDelegate;
			}
			set {
				_handleExceptionDelegate = value;
			}
		}

		public MessageDelegate MessageDelegate {
			get {
				return _messageDelegate;
			}
			set {
				_messageDelegate = value;
			}
		}

		public ParametrizedMessageDelegate ParametrizedMessageDelegate {
			get {
				return _parametrizedMessageDelegate;
			}
			set {
				_parametrizedMessageDelegate = value;
			}
		}

		public bool HandleException(string message, Exception exception) {
			if (this.Dispatcher == null || this.HandleExceptionDelegate == null)
				return false;
			// Dispatcher.Invoke returns object, so the result is unboxed to bool, and the delegate
			// must return a bool.
			return (bool)this.Dispatcher.Invoke(this.HandleExceptionDelegate, new object[] { message, exception });
		}

		public void Message(string message) {
			if (this.Dispatcher == null || this.MessageDelegate == null)
				return;
			this.Dispatcher.Invoke(this.MessageDelegate, new object[] { message });
		}

		public void Message(string message, object[] parameters) {
			if (this.Dispatcher == null || this.ParametrizedMessageDelegate == null)
				return;
			// The parameter array is passed as one argument, not spread, so the delegate receives
			// the message and the whole array.
			this.Dispatcher.Invoke(this.ParametrizedMessageDelegate, new object[] { message, parameters });
		}
	}
}
