CREATE TABLE InfBasRel (
  Id bigint,
  RelId varchar,
  Type smallint,
  SoftId integer,
  Description varchar
);
