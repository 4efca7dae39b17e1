// Stand-in for P31RestKit: nothing of it is called; the namespace lets the `using` lines compile.
namespace P31RestKit {
}
