using System;using DRADEREX.Pathfinder.Data.Enums;using DRADEREX.Pathfinder.Data.Interfaces;namespace DRADEREX.Pathfinder.Data.SQL
{
	/// <summary>
	/// Implements the IJobQueryCriterion interface to define those properties which are
	/// necessary to generate a SQL query based on distinct criterion.
	/// </summary>
	internal class JobQueryCriterion : IJobQueryCriterion
	{
		// Jobs Query Related Members
		private JobFilterType filterType;
		private JobFieldType sortFieldType;
		private bool isSortedAscending;
		private JobSearchType searchType;
		private string searchText;
		private bool isPathfinderQuery;
		public JobQueryCriterion()
		{
			filterType = JobFilterType.All;
			sortFieldType = JobFieldType.JobIdentifier;
			isSortedAscending = true;
			searchType = JobSearchType.All;
			searchText = string.Empty;
			isPathfinderQuery = false;
		}
		public JobFilterType FilterType
		{
			get{ return filterType; }
			set{ filterType = value; }
		}
		public JobFieldType SortFieldType
		{
			get{ return sortFieldType; }
			set{ sortFieldType = value; }
		}
		public bool IsSortedAscending
		{
			get{ return isSortedAscending; }
			set{ isSortedAscending = value; }
		}
		public JobSearchType SearchType
		{
			get{ return searchType; }
			set{ searchType = value; }
		}
		public string SearchText
		{
			get{ return searchText; }
			set{ searchText = value; }
		}
		public bool IsPathfinderQuery
		{
			get{ return isPathfinderQuery; }
			set{ isPathfinderQuery = value; }
		}
		public string QueryCommand
		{
			get
			{
				// We will search is SearchType is not "All" and the SearchText is not empty.
				bool isSearch = ( (searchType != JobSearchType.All) && (searchText != string.Empty) );
				// Assume for now that the search text is not a float, set it to invalid value if it's not.
				float materialThickness = -1;
				// Same thing for length. If we're supposed to search on thickness or length and the searchtext
				// is invalid then in this context it doesn't matter, it's not a valid search anyway.
				if ( (searchType == JobSearchType.MaterialThickness) || (searchType == JobSearchType.MaterialLength) )
				{
					if(searchText != string.Empty)
					{
						if(!float.TryParse(searchText, out materialThickness)) materialThickness = -1;
					}
				}
				string JobListCommand = string.Format(
					  "EXEC GetJobList {0}, {1}, {2}, {3}, {4}, '{5}', {6}, {7} ",
					  (int)filterType,
					  (int)sortFieldType,
					  isSortedAscending ? 1 : 0,
					  isSearch ? 1 : 0,
					  (int)searchType,
					  searchText == null ? null : searchText.Replace("'", "''"),
					  materialThickness,
					  isPathfinderQuery);
				return JobListCommand;
			}
		}
	}
}
