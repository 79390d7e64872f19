// Stand-in for the product's native core (not part of this source): DalreLor's marshalling helpers
// name the core's vertex-array list by its short name.
global using dd = NativeRecord24Dc;
