/*
 * Turns an IProfileFeature into the matching editor control, picking the class from
 * ProfileFeatureType and copying in the values that editor shows. A feature type without a case
 * leaves the result null, and any control that is created is put into the unselected state before
 * it is returned.
 */
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;


namespace DRADEREX.Pathfinder.ViewPresenter.UserControls.ProfileEditor.Features
{
	internal class ProfileEditorFeatureFactory
	{
		#region Public Functions
		public static ProfileEditorFeatureBase GetProfileEditorFeature(IProfileFeature feature)
		{
			ProfileEditorFeatureBase profileEditorFeature = null;

			// Each case sets only the values its editor has: the angle editor gets the stored
			// Angle rather than a display value, and the closed hem editor gets none.
			switch (feature.ProfileFeatureType)
			{
				case ProfileFeatureType.Angle:
					
					ProfileEditorAngle angle = new ProfileEditorAngle();
					angle.Angle = feature.Angle;

					profileEditorFeature = angle;
					break;

				case ProfileFeatureType.ClosedHem:

					ProfileEditorClosedHem closedHem = new ProfileEditorClosedHem();

					profileEditorFeature = closedHem;
					break;

				case ProfileFeatureType.OpenHem:

					ProfileEditorOpenHem openHem = new ProfileEditorOpenHem();

					openHem.OpenHemPosition = feature.ClampClosedPosition;

					profileEditorFeature = openHem;
					break;
				
				case ProfileFeatureType.Radius:

					ProfileEditorRadius radius = new ProfileEditorRadius();

					radius.Radius = feature.Radius;
					radius.Arc = feature.Arc;
					radius.Quality = feature.Quality;

					profileEditorFeature = radius;
					break;

				case ProfileFeatureType.Segment:

					ProfileEditorSegment segment = new ProfileEditorSegment();

					segment.Length = feature.Length;

					profileEditorFeature = segment;
					break;

				case ProfileFeatureType.TeardropHem:

					ProfileEditorTeardropHem teardrop = new ProfileEditorTeardropHem();

					teardrop.TeardropHemOffset = feature.HemOffset;

					profileEditorFeature = teardrop;
					break;
			}

			// The result is null when the feature type matched no case, so only a built control is
			// touched here.
			if (profileEditorFeature != null)
			{
				// NOTE:  Profile must always start in the non-selected state
				profileEditorFeature.IsSelected = false;
			}

			return profileEditorFeature;
		}
		#endregion
	}
}
