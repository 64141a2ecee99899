// Stand-in for the Ownion MVC framework, which is not in the project: the members that OwnionLang calls, doing their work.
using System;
using System.Collections.Generic;
using Ownion.Context;
using Ownion.Controller;
using Ownion.Event;
using Ownion.EventDispatcher;

namespace Ownion.Event
{
	public class MVCEvent
	{
		public int id { get; private set; }

		public MVCEvent(int id)
		{
			this.id = id;
		}
	}

	public static class EventIdProvider
	{
		private static int _lastId = 0;

		public static int GetNextId(string name)
		{
			return ++_lastId;
		}
	}
}

namespace Ownion.Model
{
	public enum ModelState
	{
		NOT_INIT,
		INIT,
	}

	public abstract class AbstractStateModel
	{
		public ModelState state { get; set; }
	}
}

namespace Ownion.EventDispatcher
{
	public class Dispatcher
	{
		private Dictionary<int, Action<MVCEvent>> _controllers = new Dictionary<int, Action<MVCEvent>>();

		internal void Bind(int eventId, Action<MVCEvent> controller)
		{
			_controllers[eventId] = controller;
		}

		public void Dispatch(MVCEvent mvcEvent)
		{
			Action<MVCEvent> controller;
			if(_controllers.TryGetValue(mvcEvent.id, out controller)) controller(mvcEvent);
		}
	}
}

namespace Ownion.Controller
{
	public abstract class AbstractController
	{
		private MVCContext _context = null;
		private MVCEvent _event = null;

		protected Dispatcher Dispatcher
		{
			get
			{
				return _context.dispatcher;
			}
		}

		internal void Run(MVCContext context, MVCEvent mvcEvent)
		{
			_context = context;
			_event = mvcEvent;
			CreationComplete();
			Execute();
			Reset();
		}

		public virtual void CreationComplete()
		{
		}

		public virtual void Execute()
		{
		}

		public virtual void Reset()
		{
		}

		protected T GetModel<T>()
		{
			return _context.GetModel<T>();
		}

		protected T GetEvent<T>() where T : MVCEvent
		{
			return (T)_event;
		}
	}
}

namespace Ownion.Context
{
	public abstract class AbstractContextExtension
	{
		internal MVCContext context = null;

		protected void BindController<T>(int eventId) where T : AbstractController, new()
		{
			MVCContext owner = context;
			owner.dispatcher.Bind(eventId, mvcEvent => new T().Run(owner, mvcEvent));
		}

		protected void BindModelAsSingleton<T>() where T : new()
		{
			context.BindModel(new T());
		}

		public abstract void BindExtensionControllers();
		public abstract void BindExtensionModels();
		public abstract void BindExtensionServices();
		public abstract void DispatchStartEvents(Dispatcher dispatcher);
	}

	// The context that a Unity scene starts: binds its extensions, then dispatches their start events
	public class MVCContext
	{
		private Dictionary<Type, object> _models = new Dictionary<Type, object>();
		public Dispatcher dispatcher { get; private set; }

		public MVCContext(params AbstractContextExtension[] extensions)
		{
			dispatcher = new Dispatcher();
			foreach(AbstractContextExtension extension in extensions)
			{
				extension.context = this;
				extension.BindExtensionModels();
			}
			foreach(AbstractContextExtension extension in extensions) extension.BindExtensionServices();
			foreach(AbstractContextExtension extension in extensions) extension.BindExtensionControllers();
			foreach(AbstractContextExtension extension in extensions) extension.DispatchStartEvents(dispatcher);
		}

		internal void BindModel(object model)
		{
			_models[model.GetType()] = model;
		}

		public T GetModel<T>()
		{
			return (T)_models[typeof(T)];
		}
	}
}
