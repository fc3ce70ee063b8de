/*
 * Holds a named, numbered route with an ordered member list and a color derived from its id.
 * Persistence operations (move, delete, add, modify) are forwarded to DatabaseTrackRoute, and
 * creation and normalization go through its callback.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace RaldeLia {
  public class TrackRoute {

    readonly List<TrackRouteMember> members = new List<TrackRouteMember>();

    public TrackRoute(ulong id, string name) 
    {
      // Each channel is an id-based product cast to byte, so it wraps modulo 256: id 0 gives (10,
      // 40, 90), while id 30 gives r = 310 mod 256 = 54.
      byte r = (byte)((id + 1) * 10);
      byte g = (byte)((id + 2) * 20);
      byte b = (byte)((id + 3) * 30);

      Name = name;
      Id = id;
      Color = Color.FromRgb(r, g, b);
      Distance = 0;
    }

    public void MoveSelf(bool up) {
      DatabaseTrackRoute.MoveTrackRoute(this, up);
    }

    public void DeleteSelf() {
      DatabaseTrackRoute.DeleteTrackRoute(this);
    }

    public void InsertSelf(int insertAt) {
      DatabaseTrackRoute.AddTrackRoute(this);
    }

    public void UpdateSelf() {
      DatabaseTrackRoute.ModifyTrackRoute(this);
    }

    public static TrackRoute NewRoute() {
      // Without a registered callback, a default route with id 0 is returned.
      if (DatabaseTrackRoute.m_callback == null)
        return new TrackRoute(0, "ABC");
      else
        return DatabaseTrackRoute.m_callback.NewRoute();
    }

    public void NormalizeTrackRoute() {
      DatabaseTrackRoute.m_callback.NormalizeTrackRoute(this);
    }

    public ulong Id { get; private set; }
    public string Name { get; set; }
    public float Distance { get; set; }
    public Color Color { get; set; }

    public List<TrackRouteMember> Members {
      get { return members; }
    }

    public void AddMember(TrackRouteMember member) {
      members.Add(member);
    }

    public void InsertMember(TrackRouteMember member, int insertAt) {
      // A negative index appends to the end; an index past the count makes List.Insert throw.
      if (insertAt >= 0)
        members.Insert(insertAt, member);
      else
        members.Add(member);
    }

    public void RemoveMember(TrackRouteMember member) {
      members.Remove(member);
    }
  }
}
