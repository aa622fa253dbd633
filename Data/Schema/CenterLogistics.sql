CREATE TABLE CenterLogistics (
  Id bigint PRIMARY KEY,
  Number varchar,
  RegisterId bigint
);
