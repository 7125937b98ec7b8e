namespace BriveZo.Business.Domain {

    public enum Importance {

        Critical = 0,

        Major = 1,

        Minor = 2,

        Trivial = 3,

        // Other names callers use for the same importances
        VeryImportant = Critical,
        High = Critical,
        Important = Major,
        Medium = Major,
        NotImportant = Minor,
        Low = Minor,
        NotToReport = Trivial,
        Low2 = Trivial
    }
}
