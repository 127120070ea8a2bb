"""Stands in for the stored procedures of the shared SQL Server database; the schema and procedures are this
stand-in's own reading of what the program calls (names, parameters and result columns in its DACs).

Each procedure takes the arguments of its `EXEC` call in order and returns a list of results, as
shared_database_server.run_statement does: ("rows", columns, rows) or ("count", verb, rows affected).
"""
import datetime, struct, uuid, zlib

INSERT, UPDATE, DELETE = 0xC3, 0xC5, 0xC4


def _blank_png():
    """A blank 1x1 image for jobs whose profile is not in the shared Part table."""
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    return b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", 1, 1, 8, 2, 0, 0, 0)) + \
        chunk(b"IDAT", zlib.compress(b"\x00\xff\xff\xff")) + chunk(b"IEND", b"")


BLANK_THUMBNAIL = _blank_png()


def flag(v):
    return 1 if str(v).strip().lower() in ("1", "true") else 0


def text(v):
    return "" if v is None else str(v)


def when(v):
    return v.isoformat(sep=" ", timespec="milliseconds") if isinstance(v, datetime.datetime) else v


class Context:
    """The database and the helpers the procedures share."""

    def __init__(self, con, error):
        self.con, self.error = con, error

    def now(self):
        return when(datetime.datetime.now())

    def machine_id(self, guid, required=True):
        row = self.con.execute("SELECT ID FROM MachineDefinition WHERE GUID = ?",
                               (str(guid) if guid is not None else None,)).fetchone()
        if row is None and required:
            raise self.error("The folding machine %s is not registered on the shared database." % (guid or "NULL"))
        return row[0] if row else None

    def job_id(self, job_id):
        row = self.con.execute("SELECT ID FROM Job WHERE ID = ?", (job_id,)).fetchone()
        if row is None:
            raise self.error("Job %s does not exist." % job_id)
        return row[0]

    def log(self, kind, machine, last, first, job=None, part=None):
        self.con.execute("INSERT INTO Event (EventType, MachineDefinitionID, UserLastName, UserFirstName, JobID, "
                         "PartID, EventDate) VALUES (?, ?, ?, ?, ?, ?, ?)",
                         (kind, machine, text(last), text(first), job, part, self.now()))

    def write(self, sql, args, verb):
        return [("count", verb, self.con.execute(sql, args).rowcount)]


# Sort columns by JobFieldType (JobIdentifier = 1 ... Archived = 13); any other value sorts by creation date.
SORTS = {1: "j.JobIdentifier", 2: "j.Quantity - Confirmed - Unconfirmed", 3: "j.PartName", 4: "j.DueDate",
         5: "j.OrderName", 6: "j.ProductCode", 7: "j.CustomerName", 8: "j.MaterialType",
         9: "j.MaterialThickness", 10: "j.MaterialLength", 11: "j.MaterialColor", 12: "j.IsCancelled",
         13: "j.IsArchived"}
# Filters by JobFilterType (All = 0 ... NotCancelled = 10).
FILTERS = {1: "Confirmed + Unconfirmed < j.Quantity", 2: "Confirmed + Unconfirmed >= j.Quantity",
           3: "j.StartDate IS NULL AND Confirmed + Unconfirmed = 0",
           4: "(j.StartDate IS NOT NULL OR Confirmed + Unconfirmed > 0)", 5: "Unconfirmed > 0",
           6: "j.DueDate < date('now', 'localtime', '+1 day')", 7: "j.IsArchived = 1", 8: "j.IsArchived = 0",
           9: "j.IsCancelled = 1", 10: "j.IsCancelled = 0"}
# Searched text columns by JobSearchType (JobIdentifier = 1 ... MaterialColor = 9); 7 and 8 match a number.
SEARCHES = {1: "j.JobIdentifier LIKE @like", 2: "(j.PartName LIKE @like OR p.Description LIKE @like)",
            3: "j.OrderName LIKE @like", 4: "j.ProductCode LIKE @like", 5: "j.CustomerName LIKE @like",
            6: "j.MaterialType LIKE @like", 7: "abs(j.MaterialThickness - @number) < 0.0005",
            8: "abs(j.MaterialLength - @number) < 0.0005", 9: "j.MaterialColor LIKE @like"}


def get_job_list(ctx, filter_type, sort_field, ascending, is_search, search_type, search_text, number,
                 is_pathfinder_query):
    """Jobs with their profile and completion counts; a machine's query leaves out archived and cancelled jobs."""
    where = [FILTERS[int(filter_type)]] if int(filter_type) in FILTERS else []
    if flag(is_search) and int(search_type) in SEARCHES:
        where.append(SEARCHES[int(search_type)])
    if flag(is_pathfinder_query):
        where.append("j.IsArchived = 0 AND j.IsCancelled = 0")
    sql = ("SELECT j.ID, j.JobIdentifier, COALESCE(p.PartId, -1) AS PartID, j.PartName, "
           "COALESCE(p.Thumbnail, @blank) AS Thumbnail, COALESCE(p.BlankWidth, 0) AS BlankWidth, j.MaterialType, "
           "j.MaterialThickness, j.MaterialLength, j.MaterialColor, j.CreationDate, j.DueDate, j.Quantity, "
           "Unconfirmed AS UnconfirmedCompletions, Confirmed AS ConfirmedCompletions, j.IsArchived, j.IsCancelled, "
           "j.IsCreatedByOrderDesk, j.OrderName, j.ProductCode, j.CustomerName "
           "FROM (SELECT Job.*, COALESCE(SUM(c.ConfirmedCompletions), 0) AS Confirmed, "
           "  COALESCE(SUM(c.UnconfirmedCompletions), 0) AS Unconfirmed "
           "  FROM Job LEFT JOIN JobsWithCompletionsByMachine c ON c.JobID = Job.ID GROUP BY Job.ID) j "
           "LEFT JOIN Part p ON p.PartId = (SELECT MIN(PartId) FROM Part WHERE Name = j.PartName) ")
    if where:
        sql += "WHERE " + " AND ".join(where) + " "
    sql += "ORDER BY %s %s, j.ID" % (SORTS.get(int(sort_field), "j.CreationDate"), "ASC" if flag(ascending) else "DESC")
    cur = ctx.con.execute(sql, {"blank": BLANK_THUMBNAIL, "like": "%" + text(search_text) + "%", "number": number})
    return [("rows", [d[0] for d in cur.description], cur.fetchall())]


def create_or_update_job(ctx, guid, last, first, identifier, eclipse_item_id, part_name, order, product_code,
                         customer_name, material_type, thickness, length, color, due_date, quantity, label_note,
                         is_archived, is_cancelled, is_created_by_order_desk):
    """Inserts the job, or updates the one with the same identifier; a label note is kept as the job's label note."""
    machine = ctx.machine_id(guid, required=False)
    values = (text(eclipse_item_id), text(part_name), text(order), text(product_code), text(customer_name),
              text(material_type), thickness, length, text(color), when(due_date), quantity, flag(is_archived),
              flag(is_cancelled), flag(is_created_by_order_desk))
    row = ctx.con.execute("SELECT ID FROM Job WHERE JobIdentifier = ?", (text(identifier),)).fetchone()
    if row:
        job = row[0]
        result = ctx.write("UPDATE Job SET EclipseItemID = ?, PartName = ?, OrderName = ?, ProductCode = ?, "
                           "CustomerName = ?, MaterialType = ?, MaterialThickness = ?, MaterialLength = ?, "
                           "MaterialColor = ?, DueDate = ?, Quantity = ?, IsArchived = ?, IsCancelled = ?, "
                           "IsCreatedByOrderDesk = ? WHERE ID = ?", values + (job,), UPDATE)
    else:
        result = ctx.write("INSERT INTO Job (EclipseItemID, PartName, OrderName, ProductCode, CustomerName, "
                           "MaterialType, MaterialThickness, MaterialLength, MaterialColor, DueDate, Quantity, "
                           "IsArchived, IsCancelled, IsCreatedByOrderDesk, JobIdentifier, CreationDate) "
                           "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                           values + (text(identifier), ctx.now()), INSERT)
        job = ctx.con.execute("SELECT last_insert_rowid()").fetchone()[0]
    if text(label_note):
        note = ctx.con.execute("SELECT SequenceNumber FROM JobNote WHERE JobID = ? AND IsLabelNote = 1",
                               (job,)).fetchone()
        if note:
            ctx.con.execute("UPDATE JobNote SET NoteText = ? WHERE JobID = ? AND SequenceNumber = ?",
                            (label_note, job, note[0]))
        else:
            add_note(ctx, job, machine, ctx.now(), label_note, 1, 0 if flag(is_created_by_order_desk) else 1, 0)
    ctx.log("CreateOrUpdateJob", machine, last, first, job)
    return result


def add_note(ctx, job, machine, created, note_text, is_label, by_pathfinder, read):
    sequence = ctx.con.execute("SELECT COALESCE(MAX(SequenceNumber), 0) + 1 FROM JobNote WHERE JobID = ?",
                               (job,)).fetchone()[0]
    return ctx.write("INSERT INTO JobNote (JobID, SequenceNumber, IsLabelNote, MachineDefinitionID, CreationDate, "
                     "NoteText, IsCreatedByPathfinder, HasBeenRead) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                     (job, sequence, is_label, machine, when(created), note_text, by_pathfinder, read), INSERT)


def create_or_update_job_note(ctx, guid, last, first, job_id, sequence, created, note_text, is_label,
                              by_pathfinder, read):
    """Updates the job's note with that sequence number, or adds the note after the job's last one."""
    machine, job = ctx.machine_id(guid), ctx.job_id(job_id)
    if ctx.con.execute("SELECT 1 FROM JobNote WHERE JobID = ? AND SequenceNumber = ?", (job, sequence)).fetchone():
        result = ctx.write("UPDATE JobNote SET NoteText = ?, IsLabelNote = ?, HasBeenRead = ? "
                           "WHERE JobID = ? AND SequenceNumber = ?",
                           (text(note_text), flag(is_label), flag(read), job, sequence), UPDATE)
    else:
        result = add_note(ctx, job, machine, created, text(note_text), flag(is_label), flag(by_pathfinder),
                          flag(read))
    ctx.log("CreateOrUpdateJobNote", machine, last, first, job)
    return result


def job_event(kind, sql=None, verb=UPDATE, machine_required=True):
    """A procedure (guid, last, first, jobID) that logs the event and runs sql with (job, machine, now)."""
    def procedure(ctx, guid, last, first, job_id):
        machine, job = ctx.machine_id(guid, machine_required), ctx.job_id(job_id)
        ctx.log(kind, machine, last, first, job)
        if sql is None:
            return [("count", INSERT, 1)]
        return ctx.write(sql, {"job": job, "machine": machine, "now": ctx.now()}, verb)
    return procedure


def delete_job(ctx, guid, last, first, job_id):
    """Removes the job with its notes, assignments, completions and confirmations."""
    job = ctx.job_id(job_id)
    for table in ("JobNote", "JobAssignment", "JobCompletion", "JobConfirmation"):
        ctx.con.execute("DELETE FROM %s WHERE JobID = ?" % table, (job,))
    ctx.log("DeleteJob", ctx.machine_id(guid, False), last, first, job)
    return ctx.write("DELETE FROM Job WHERE ID = ?", (job,), DELETE)


def confirm_job_profile_completions(ctx, guid, last, first, job_id, count):
    """Settles the machine's unconfirmed completions of the job at the confirmed count; the difference between
    the confirmed count and the unconfirmed completions is kept as CountAdded."""
    machine, job = ctx.machine_id(guid), ctx.job_id(job_id)
    if count is None or int(count) < 0:
        raise ctx.error("The confirmed count must be zero or more.")
    open_count = ctx.con.execute("SELECT COUNT(*) FROM JobCompletion WHERE JobID = ? AND MachineDefinitionID = ? "
                                 "AND IsSettled = 0", (job, machine)).fetchone()[0]
    ctx.con.execute("UPDATE JobCompletion SET IsSettled = 1 WHERE JobID = ? AND MachineDefinitionID = ?",
                    (job, machine))
    ctx.log("ConfirmJobProfileCompletions", machine, last, first, job)
    return ctx.write("INSERT INTO JobConfirmation (JobID, MachineDefinitionID, ActivityDate, CountConfirmed, "
                     "CountAdded) VALUES (?, ?, ?, ?, ?)", (job, machine, ctx.now(), int(count),
                                                            int(count) - open_count), INSERT)


def profile_completed(ctx, guid, last, first, part_id):
    ctx.log("ProfileCompleted", ctx.machine_id(guid), last, first, part=part_id)
    return [("count", INSERT, 1)]


def register_folding_machine(ctx, guid, last, first, name, description):
    """Adds the machine, or renames it; either way it is marked connected with a new login date."""
    guid = str(uuid.UUID(str(guid)))
    if ctx.machine_id(guid, False) is None:
        ctx.con.execute("INSERT INTO MachineDefinition (GUID) VALUES (?)", (guid,))
    result = ctx.write("UPDATE MachineDefinition SET Name = ?, Description = ?, LastLoginDate = ?, IsConnected = 1 "
                       "WHERE GUID = ?", (text(name), text(description), ctx.now(), guid), UPDATE)
    ctx.log("RegisterFoldingMachine", ctx.machine_id(guid), last, first)
    return result


def disconnect_folding_machine(ctx, guid, last, first):
    """Marks the machine disconnected and drops the jobs loaded on it."""
    machine = ctx.machine_id(guid)
    ctx.con.execute("DELETE FROM JobAssignment WHERE MachineDefinitionID = ?", (machine,))
    ctx.log("DisconnectFoldingMachine", machine, last, first)
    return ctx.write("UPDATE MachineDefinition SET IsConnected = 0 WHERE ID = ?", (machine,), UPDATE)


PROCEDURES = {
    "getjoblist": get_job_list,
    "createorupdatejob": create_or_update_job,
    "createorupdatejobnote": create_or_update_job_note,
    "archiveorunarchivejob": job_event("ArchiveOrUnarchiveJob", "UPDATE Job SET IsArchived = 1 - IsArchived "
                                       "WHERE ID = @job", machine_required=False),
    "canceljob": job_event("CancelJob", "UPDATE Job SET IsCancelled = 1 WHERE ID = @job", machine_required=False),
    "deletejob": delete_job,
    "loadjob": job_event("LoadJob", "INSERT INTO JobAssignment (JobID, MachineDefinitionID) SELECT @job, @machine "
                         "WHERE NOT EXISTS (SELECT 1 FROM JobAssignment WHERE JobID = @job AND "
                         "MachineDefinitionID = @machine)", INSERT),
    "startjob": job_event("StartJob", "UPDATE Job SET StartDate = COALESCE(StartDate, @now) WHERE ID = @job"),
    "unloadjob": job_event("UnloadJob", "DELETE FROM JobAssignment WHERE JobID = @job AND "
                           "MachineDefinitionID = @machine", DELETE),
    "jobprofilecompleted": job_event("JobProfileCompleted", "INSERT INTO JobCompletion (JobID, MachineDefinitionID, "
                                     "CompletionDate, IsSettled) VALUES (@job, @machine, @now, 0)", INSERT),
    "confirmjobprofilecompletions": confirm_job_profile_completions,
    "profilecompleted": profile_completed,
    "registerfoldingmachine": register_folding_machine,
    "disconnectfoldingmachine": disconnect_folding_machine,
}
