/*
 * Maps a PresenterType value to a newly built presenter and hands it back as IPresenter, so
 * callers choose a screen's presenter by enum value alone. The class keeps no state, and each
 * matched case constructs a fresh instance with a parameterless constructor.
 */
using DRADEREX.Pathfinder.ViewPresenter.PresenterInterfaces;
using DRADEREX.Pathfinder.ViewPresenter.Presenters.Views;
using DRADEREX.Pathfinder.ViewPresenter.Ported.Presenters;

namespace DRADEREX.Pathfinder.ViewPresenter.Presenters
{
	public class PresenterFactory
	{
    public static IPresenter GetPresenter(PresenterType type)
    {
      // Stays null when the type matches none of the listed cases, because the switch has no
      // default branch; the caller then gets null rather than an exception.
      IPresenter presenter = null;
      // Nothing is cached between calls, so asking twice for MainDialog yields two separate
      // MainDialogPresenter objects.
      switch (type)
      {
        case PresenterType.MainDialog:
          presenter = new MainDialogPresenter();
          break;
        case PresenterType.LoginDialog:
          presenter = new LoginDialogPresenter();
          break;
        case PresenterType.ProfileDetailsCategoryDialog:
          presenter = new ProfileDetailsCategoryDialogPresenter();
          break;
        case PresenterType.SaveDialog:
          presenter = new SaveDialogPresenter();
          break;
        case PresenterType.ManualJogDialog:
          presenter = new ManualJogDialogPresenter();
          break;
        case PresenterType.JobNoteDialog:
          presenter = new JobNoteDialogPresenter();
          break;
        case PresenterType.JobConfirmationSummaryDialog:
          presenter = new JobConfirmationSummaryDialogPresenter();
          break;
        case PresenterType.GraphicalProfileView:
					presenter = new GraphicalProfileViewPresenter();
					break;
        case PresenterType.NonGraphicalProfileView:
          presenter = new NonGraphicalProfileViewPresenter();
          break;
				case PresenterType.OneStepView:
					presenter = new OneStepViewPresenter();
					break;
				case PresenterType.OpenProfileView:
					presenter = new OpenProfileViewPresenter();
					break;
        case PresenterType.JobLibraryView:
				  presenter = new JobLibraryViewPresenter();
					break;
        case PresenterType.SequenceView:
					presenter = new SequenceViewPresenter();
					break;
				case PresenterType.ToolsView:
					presenter = new ToolsViewPresenter();
					break;
      }

      // Callers needing members of the concrete presenter must cast the returned IPresenter.
      return presenter;
    }
	}
}
