/*
 * Wraps calls on the manager returned by OCMgr() for calendars, tariffs, schedules, project
 * changes and summaries. Each save, delete, reload or commit is skipped when OCMgr() returns null,
 * and the wrapper then returns false, 0 or nothing. Validity checks read the Valid flag only after
 * the matching lookup returns non-null. SaveProjectChange uses IsProjectChangeValid to choose
 * between a save and a reload.
 */
using ZentaRa;

internal partial class Module1
{
  // fills in a database id from its group and item parts
  internal static unsafe LordelinDBID* InitDbId(LordelinDBID* id, uint gid, uint iid)
  {
    id->gid = gid;
    id->iid = iid;
    // the same pointer is returned so the call can be used inline where an id is needed.
    return id;
  }

  /// <summary>
  /// with no manager this returns false without calling cmq, the same guard the other wrappers use.
  /// </summary>
  internal static unsafe bool SaveCalendar(CalendarHandle* calendar)
  {
    bool saved = false;
    if (OCMgr() != null)
    {
      saved = cmq(OCMgr(), calendar);
    }
    return saved;
  }

  internal static unsafe bool IsCalendarValid(CalendarHandle* calendar)
  {
    bool valid = false;
    // the lookup is checked for null before Valid is read, so a missing record reports invalid
    // instead of failing.
    if (cfm(&calendar->calendar) != null)
    {
      valid = cfn(&calendar->calendar).Valid;
    }
    return valid;
  }

  internal static unsafe bool SaveTariff(TariffHandle* tariff)
  {
    bool saved = false;
    if (OCMgr() != null)
    {
      saved = cmq(OCMgr(), tariff);
    }
    return saved;
  }

  internal static unsafe bool DeleteTariff(TariffHandle* tariff)
  {
    bool deleted = false;
    if (OCMgr() != null)
    {
      deleted = cmt(OCMgr(), tariff);
    }
    return deleted;
  }

  internal static unsafe bool ReloadTariff(TariffHandle* tariff)
  {
    bool reloaded = false;
    if (OCMgr() != null)
    {
      reloaded = cmu(OCMgr(), tariff);
    }
    return reloaded;
  }

  /// <summary>
  /// with no manager nothing runs and no result is returned, so a caller cannot tell that the
  /// commit was skipped.
  /// </summary>
  internal static unsafe void CommitAll()
  {
    if (OCMgr() != null)
    {
      cms(OCMgr());
    }
  }

  internal static unsafe bool IsTariffValid(TariffHandle* tariff)
  {
    bool valid = false;
    if (cfq(&tariff->tariff) != null)
    {
      valid = cfr(&tariff->tariff).Valid;
    }
    return valid;
  }

  internal static unsafe bool IsScheduleValid(ScheduleHandle* schedule)
  {
    bool valid = false;
    if (cfu(&schedule->schedule) != null)
    {
      valid = cfv(&schedule->schedule).Valid;
    }
    return valid;
  }

  internal static unsafe bool IsProjectChangeValid(ProjectChangeHandle* change)
  {
    bool valid = false;
    if (cfz(&change->projectChange) != null)
    {
      valid = cga(&change->projectChange).Valid;
    }
    return valid;
  }

  // valid changes are saved, invalid ones are reloaded
  internal static unsafe bool SaveProjectChange(ProjectChangeHandle* change)
  {
    bool done = false;
    if (OCMgr() != null)
    {
      // an invalid change includes one whose lookup is null, so that change also takes the reload
      // path.
      if (IsProjectChangeValid(change))
      {
        done = cmq(OCMgr(), change);
      }
      else
      {
        done = cmu(OCMgr(), change);
      }
    }
    return done;
  }

  internal static unsafe bool DeleteProjectChange(ProjectChangeHandle* change)
  {
    bool deleted = false;
    if (OCMgr() != null)
    {
      deleted = cmt(OCMgr(), change);
    }
    return deleted;
  }

  internal static unsafe bool ReloadProjectChange(ProjectChangeHandle* change)
  {
    bool reloaded = false;
    if (OCMgr() != null)
    {
      reloaded = cmu(OCMgr(), change);
    }
    return reloaded;
  }

  /// <summary>
  /// MaxMW is passed straight to cnm and the float return is only a flag.
  /// </summary>
  internal static unsafe float ComputeMaxMW(ATL.jf* elementId, float minMW, float lineCapacityMW, bool ValidSchedule, float* MaxMW)
  {
    bool found = false;
    if (OCMgr() != null)
    {
      found = cnm(OCMgr(), elementId, minMW, lineCapacityMW, ValidSchedule, MaxMW);
    }
    // a true result from cnm gives 1; false or no manager gives 0.
    return found ? 1 : 0;
  }

  // true only when every summary in the handle is valid
  internal static unsafe bool AreSummariesValid(EASummaryHandle* summaryHandle)
  {
    bool valid = false;
    if (cgd(&summaryHandle->summaries) != null)
    {
      // valid starts true only once the list exists, so a null list gives false but an empty list
      // gives true, because the loop never runs.
      valid = true;
      foreach (EASummary summary in cgd(&summaryHandle->summaries))
      {
        // once any summary is invalid, valid stays false for the rest of the loop.
        valid = summary.Valid & valid;
      }
    }
    return valid;
  }
}
