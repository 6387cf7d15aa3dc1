CREATE TABLE "Admins" ("Id" serial PRIMARY KEY, "Email" text, "Pass" text);
CREATE TABLE "Users" ("Id" serial PRIMARY KEY, "Name" text, "Email" text);
CREATE TABLE "Properties" ("Id" serial PRIMARY KEY, "UserId" int NOT NULL, "Country" text, "State" text, "City" text, "Address" text, "Email" text, "Contact" text, "Type" text, "Size" text, "IsApproved" text);
CREATE TABLE "Reports" ("Id" serial PRIMARY KEY, "PropertyId" int NOT NULL, "Message" text);
