/*
 * Wraps raw change event messages in registered wrapper types before they are queued. The static
 * constructor creates the type map and then runs ChangeEventFactoryInit, so every registration is
 * in place before the first lookup. MakeChangeEventWrapper creates the registered wrapper through
 * Activator and passes in the original message by calling its SetChangeEvent method through
 * reflection. When a type is unregistered or its wrapper has no SetChangeEvent method, the
 * original event is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Belsavel.Core.API;

namespace Belsavel.Core.ChangeEvents {

	public static class ChangeEventFactory {
		private static Dictionary<Type, Type> _changeEventWrapperMap;
		
		#region Constructors

		static ChangeEventFactory() {
			// The map must exist before Init runs, because Init registers through this class.
			_changeEventWrapperMap = new Dictionary<Type, Type>();
			ChangeEventFactoryInit.Init();
		}
		
		#endregion

		#region Register
		
		public static void RegisterChangeEventWrapper(IChangeEvent changeEvent, IChangeEvent wrapper) {
			RegisterChangeEventWrapper(changeEvent.GetType(), wrapper.GetType());
		}

		public static void RegisterChangeEventWrapper(Type changeEventType, Type wrapperType) {
			// The first registration for a message type wins; later ones are ignored.
			if (_changeEventWrapperMap.ContainsKey(changeEventType)) {
				return;
			}
			
			_changeEventWrapperMap[changeEventType] = wrapperType;
		}

		#endregion

		#region Methods - Public
		
		public static IChangeEvent MakeChangeEventWrapper(IChangeEvent changeEvent) {
			var eventType = changeEvent.GetType();
			
			if (!_changeEventWrapperMap.ContainsKey(eventType)) {
				return changeEvent;
			}

			var wrapperType = _changeEventWrapperMap[eventType];
			
			// Create instance
			var wrapperInstance = Activator.CreateInstance(wrapperType);
			
			// Set Change Event in wrapper
			var method = wrapperType.GetMethod("SetChangeEvent");
			if (method == null) {
				return changeEvent;
			}
			method.Invoke(wrapperInstance, new object[] { changeEvent } );
			
			// If the wrapper does not implement IChangeEvent, the `as` cast yields null.
			return wrapperInstance as IChangeEvent;
		}

		#endregion


	}

}
