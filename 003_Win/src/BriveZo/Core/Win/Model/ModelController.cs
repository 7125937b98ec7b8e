/*
 * A single shared instance holds two events, one for model changes and one for parsing-counter
 * changes. Views subscribe through their ModelChange method using the register methods, and the
 * matching unregister methods remove them. The Raise methods call every subscriber synchronously
 * on the caller's thread, passing the given sender and arguments. Debug logging depends on a flag
 * that is read once, when the type is initialised.
 */
using log4net;
using BriveZo.Core.Win.Presentation;

namespace BriveZo.Core.Win.Model
{
	public class ModelController
	{
		private readonly static ILog log = LogManager.GetLogger(typeof(ModelController));
		/// <summary>
		/// Read once, so enabling debug in the log4net configuration later has no effect on these
		/// messages.
		/// </summary>
		private readonly static bool _debug = log.IsDebugEnabled;
		private static ModelController _instance;
		
		public event System.EventHandler<ModelChangeEventArgs> ModelChangeEvent;

		public event System.EventHandler<ModelChangeEventArgs> ParsingCounterChangedEvent;

		private ModelController()
		{ }

		public static ModelController Instance
		{
			get
			{
				// The instance is created on first access and reused afterwards.
				if (_instance == null)
					_instance = new ModelController();
				return _instance;
			}
		}
		
		public void RegisterView(IView view)
		{
            if (_debug)
			log.DebugFormat("Raising registered view: {0}", view);
			Validator.ArgumentNotNull(view, "view");
			// Registering the same view twice adds two subscriptions, so it is called twice per
			// raise and needs two unregisters.
			ModelChangeEvent += new System.EventHandler<ModelChangeEventArgs>(view.ModelChange);
		}

		public void UnregisterView(IView view)
        {
            if (_debug)
                log.DebugFormat("Raising unregistered view: {0}", view);
			Validator.ArgumentNotNull(view, "view");
			// This works because a new delegate for the same view and method compares equal to the
			// stored one. Removing a view that was never registered does nothing.
			ModelChangeEvent -= new System.EventHandler<ModelChangeEventArgs>(view.ModelChange);
		}

        public void RegisterParsingCounterView(IView view)
        {
            if (_debug)
                log.DebugFormat("Raising registered parsing counter view: {0}", view);
            Validator.ArgumentNotNull(view, "view");
            // A view registered on both events receives both kinds of change through the same
            // ModelChange method.
            ParsingCounterChangedEvent += new System.EventHandler<ModelChangeEventArgs>(view.ModelChange);
        }

        public void UnregisterParsingCounterView(IView view)
        {
            if (_debug)
                log.DebugFormat("Raising unregistered parsing counter view: {0}", view);
            Validator.ArgumentNotNull(view, "view");
            ParsingCounterChangedEvent -= new System.EventHandler<ModelChangeEventArgs>(view.ModelChange);
        }

		public void RaiseModelChange(object sender, ModelChangeEventArgs e)
		{
            if (_debug)
                log.DebugFormat("Raising model change: {0} {1}", sender, e.FormType);
			// The event is null when nothing is subscribed, so raising it then does nothing.
			if (ModelChangeEvent != null)
				ModelChangeEvent(sender, e);
		}

        public void RaiseParsingCounterChange(object sender, ModelChangeEventArgs e)
        {
            if (_debug)
                log.DebugFormat("Raising parsing counter change: {0} {1}", sender, e.FormType);
            if (ParsingCounterChangedEvent != null)
                ParsingCounterChangedEvent(sender, e);
        }
	}
}
