/*
 * Describes a production job: the profile and blank it uses, its material, its dates and
 * quantities, order details, notes and a thumbnail. Most members are settable. QuantityRemaining,
 * the completion and unread-note flags, Notes and LabelNote have getters only and can't be
 * assigned through this interface.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using DRADEREX.Pathfinder.Data.Enums;

namespace DRADEREX.Pathfinder.Data.Interfaces
{
    public interface IJob
    {
        int ID { get; set; }
        string JobIdentifier { get; set; }
        int ProfileID { get; set; }
        string ProfileName { get; set; }
        float BlankWidth { get; set; }
        Image ProfileThumbnail { get; set; }

        MaterialType MaterialType { get; set; }
        float MaterialThickness { get; set; }
        float MaterialLength { get; set; }
        string MaterialColor { get; set; }

        DateTime CreationDate { get; set; }
        DateTime DueDate { get; set; }
        int Quantity { get; set; }
        int QuantityRemaining { get; }
        /// <summary>
        /// Completions are kept as two separate counts, confirmed and unconfirmed, and both are
        /// settable.
        /// </summary>
        int ConfirmedCompletions { get; set; }
        int UnconfirmedCompletions { get; set; }
        bool IsArchived { get; set; }
        bool IsCancelled { get; set; }
        bool IsCreatedByOrderDesk { get; set; }

        string OrderName { get; set; }
        string ProductCode { get; set; }
        string CustomerName { get; set; }
        string EclipseItemID { get; set; }

        /// <summary>
        /// The list reference can't be replaced; any change to the notes goes through the list
        /// itself.
        /// </summary>
        IList<IJobNote> Notes { get; }
        string LabelNote { get; }

        bool IsComplete { get; }
        bool IsCompleteButUnconfirmed { get; }
        bool HasUnreadNotesForPathfinder { get; }
        bool HasUnreadNotesForOrderDesk { get; }

        /// <summary>
        /// Besides ProfileThumbnail, a thumbnail can also be set or read as a byte array.
        /// </summary>
        byte[] ThumbnailAsByteArray { get; set; }
    }
}
