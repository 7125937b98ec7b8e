namespace BriveZo.Business.Domain {

    public enum Importance {

        Critical = 0,

        Major = 1,

        Minor = 2,

        Trivial = 3
    }
}
